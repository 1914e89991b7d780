namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the Financeiro area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoFinanceiro
    {
        private WKBaseParaRotinas _baseParaRotinas;

        public WKAcessoFinanceiro(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }
    }
}
