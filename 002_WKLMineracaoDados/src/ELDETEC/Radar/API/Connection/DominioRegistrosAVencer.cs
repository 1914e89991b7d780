using API.CSR;
using API.DL;
using API.EF;
using API.FS.DefinicoesAcesso;
using API.GBL;
using API.PRX;
using API.SSS;
using API.TMA;
using static API.FT.TpGrpFiltro;
using EntityFramework = API.EF.EntityFramework;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Expiring records domain; it adds nothing here, so behaviour comes from DominioGEDBase.
    /// </summary>
    public class DominioRegistrosAVencer : DominioGEDBase
    {
        public DominioRegistrosAVencer(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }
    }
}
