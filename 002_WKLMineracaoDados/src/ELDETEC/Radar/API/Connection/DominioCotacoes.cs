using API.DL;
using API.EF;
using API.CSR;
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
    /// Quotes domain; it adds nothing here, so all behaviour comes from DominioComprasBase.
    /// </summary>
    public class DominioCotacoes : DominioComprasBase
    {
        public DominioCotacoes(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }
    }
}
