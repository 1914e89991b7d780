using API.FT;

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
