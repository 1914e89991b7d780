namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the Gerenciador area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoGerenciador
    {
        private WKBaseParaRotinas _baseParaRotinas;

        public WKAcessoGerenciador(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }
    }
}
