namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the RVI area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoRVI
    {
        private WKBaseParaRotinas _baseParaRotinas;

        public WKAcessoRVI(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

        public DominioAcessoTelasRVI GetDominioAcessoTelasRVI()
        {
            return new DominioAcessoTelasRVI(_baseParaRotinas);
        }

        public DominioNotasFiscais GetDominioNotasFiscais()
        {
            return new DominioNotasFiscais(_baseParaRotinas);
        }
    }
}
