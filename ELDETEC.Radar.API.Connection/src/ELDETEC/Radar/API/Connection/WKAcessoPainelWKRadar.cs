namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the PainelWKRadar area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoPainelWKRadar
    {
        private WKBaseParaRotinas _baseParaRotinas;

        public WKAcessoPainelWKRadar(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

        public DominioPainelWKRadar GetDominioPainelWKRadar()
        {
            return new DominioPainelWKRadar(_baseParaRotinas);
        }
    }
}
