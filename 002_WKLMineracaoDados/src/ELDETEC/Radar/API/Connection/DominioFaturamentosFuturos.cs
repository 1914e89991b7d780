using API.CXP;
using API.Data;
using API.EF;
using API.FCD;
using API.FT;
using API.PFN;
using API.PRX;
using API.SNI;
using API.TMA;
using API.XCT;
using static API.PRX.FiltroFaturamentosFuturos;
using static API.XCT.CtaFinANTPrev;
using EntityFramework = API.EF.EntityFramework;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Future billing domain; it adds nothing here, so all behaviour comes from
    /// DominioGerenciadorBase.
    /// </summary>
    public class DominioFaturamentosFuturos : DominioGerenciadorBase
    {
        public DominioFaturamentosFuturos(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }
    }
}
