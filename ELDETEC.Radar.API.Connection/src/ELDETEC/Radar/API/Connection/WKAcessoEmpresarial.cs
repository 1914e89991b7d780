/*
 * Builds the Empresarial domain objects on request. Every Get method constructs a fresh instance
 * from the WKBaseParaRotinas supplied to the constructor. Nothing is cached, and the methods can
 * be called in any order or more than once.
 */
namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the Empresarial area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoEmpresarial
    {
        /// <summary>
        /// Written only by the constructor; every domain object built here receives this same
        /// reference.
        /// </summary>
        private WKBaseParaRotinas _baseParaRotinas;

        /// <summary>
        /// Stores the argument without checking it, so a null base reaches each domain object
        /// unchanged.
        /// </summary>
        public WKAcessoEmpresarial(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

        /// <summary>
        /// Returns a new instance per call, as every getter here does; keep the reference to reuse
        /// one.
        /// </summary>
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

        public DominioAcessoTelasEmpresarial GetDominioAcessoTelasEmpresarial()
        {
            return new DominioAcessoTelasEmpresarial(_baseParaRotinas);
        }

        public DominioAtalhosRadar GetDominioAtalhosRadar()
        {
            return new DominioAtalhosRadar(_baseParaRotinas);
        }

        public DominioCategoria GetDominioCategoria()
        {
            return new DominioCategoria(_baseParaRotinas);
        }

        public DominioConfiguracaoMensagemMarketing GetDominioConfiguracaoMensagemMarketing()
        {
            return new DominioConfiguracaoMensagemMarketing(_baseParaRotinas);
        }

        public DominioDuimp GetDominioDuimp()
        {
            return new DominioDuimp(_baseParaRotinas);
        }

        public DominioEmpresas GetDominioEmpresas()
        {
            return new DominioEmpresas(_baseParaRotinas);
        }

        public DominioFilial GetDominioFilial()
        {
            return new DominioFilial(_baseParaRotinas);
        }

        public DominioFormaPagamento GetDominioFormaPagamento()
        {
            return new DominioFormaPagamento(_baseParaRotinas);
        }

        public DominioMestreEmpresarial GetDominioMestreEmpresarial()
        {
            return new DominioMestreEmpresarial(_baseParaRotinas);
        }

        /// <summary>
        /// The method name is spelled PIN while the type it builds is DominioPiN; C# names are
        /// case-sensitive, so search for each with its exact spelling.
        /// </summary>
        public DominioPiN GetDominioPIN()
        {
            return new DominioPiN(_baseParaRotinas);
        }

        public DominioPerfilUsuario GetDominioPerfilUsuario()
        {
            return new DominioPerfilUsuario(_baseParaRotinas);
        }
    }
}
