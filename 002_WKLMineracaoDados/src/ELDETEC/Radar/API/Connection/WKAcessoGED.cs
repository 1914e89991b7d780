namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the GED area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoGED
    {
        private WKBaseParaRotinas _baseParaRotinas;

        public WKAcessoGED(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }
    }
}
