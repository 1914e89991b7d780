namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the Comercial area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoComercial
    {
        private WKBaseParaRotinas _baseParaRotinas;

        public WKAcessoComercial(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }
    }
}
