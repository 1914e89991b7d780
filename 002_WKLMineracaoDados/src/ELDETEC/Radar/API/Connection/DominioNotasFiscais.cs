using API.EF;
using API.CSR;
using API.FT;
using API.GBL;
using API.PRX;
using API.TMA;
using API.XCT;
using static API.FT.TpGrpFiltro;
using EntityFramework = API.EF.EntityFramework;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Invoices domain; it adds nothing here, so behaviour comes from DominioRVIBase.
    /// </summary>
    public class DominioNotasFiscais : DominioRVIBase
    {
        public DominioNotasFiscais(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }
    }
}
