namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the Contabil area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoContabil
    {
        private WKBaseParaRotinas _baseParaRotinas;

        public WKAcessoContabil(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }
    }
}
