namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the Folha area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoFolha
    {
        private WKBaseParaRotinas _baseParaRotinas;

        public WKAcessoFolha(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }
    }
}
