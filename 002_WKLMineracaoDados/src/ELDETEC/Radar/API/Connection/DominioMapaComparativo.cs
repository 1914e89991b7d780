using API.DL;
using API.CSR;
using API.EF;
using API.FT;
using API.PRX;
using API.SSS;
using API.TMA;
using API.XCT;
using static API.FT.TpGrpFiltro;
using EntityFramework = API.EF.EntityFramework;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Comparison map domain; it adds nothing here, so behaviour comes from DominioComprasBase.
    /// </summary>
    public class DominioMapaComparativo : DominioComprasBase
    {
        public DominioMapaComparativo(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }
    }
}
