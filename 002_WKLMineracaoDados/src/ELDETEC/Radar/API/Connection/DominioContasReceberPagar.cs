using API.CXP;
using API.EF;
using API.FCD;
using API.FT;
using API.PFN;
using API.PRX;
using API.TMA;
using API.XCT;
using EntityFramework = API.EF.EntityFramework;
using CtaFinANTPrev = API.XCT.CtaFinANTPrev;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Receivables and payables domain; it adds nothing here, so all behaviour comes from
    /// DominioFinanceiroBase.
    /// </summary>
    public class DominioContasReceberPagar : DominioFinanceiroBase
    {
        public DominioContasReceberPagar(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }
    }
}
