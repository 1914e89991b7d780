namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the Empresarial area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoEmpresarial
    {
        private WKBaseParaRotinas _baseParaRotinas;

        public WKAcessoEmpresarial(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

        public DominioAutenticacao GetDominioAutenticacao()
        {
            return new DominioAutenticacao(_baseParaRotinas);
        }

        public DominioTerminalAlocado GetDominioTerminalAlocado()
        {
            return new DominioTerminalAlocado(_baseParaRotinas);
        }

        public DominioWKExplorer GetDominioWKExplorer()
        {
            return new DominioWKExplorer(_baseParaRotinas);
        }
    }
}
