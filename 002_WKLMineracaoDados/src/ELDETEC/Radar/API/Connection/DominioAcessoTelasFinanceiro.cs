

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Financial screen access domain; all behavior comes from DominioFinanceiroBase, with nothing
    /// added.
    /// </summary>
    public class DominioAcessoTelasFinanceiro : DominioFinanceiroBase
    {

        public DominioAcessoTelasFinanceiro(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
