/*
 * Creates the Gerenciador domain objects. Each Get method builds a fresh instance on every call
 * around the WKBaseParaRotinas from the constructor, caches nothing and needs no call order, so
 * repeated calls give distinct objects sharing one base.
 */
namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the Gerenciador area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoGerenciador
    {
        /// <summary>
        /// Set only by the constructor, never reassigned, and passed to every domain object this
        /// instance builds.
        /// </summary>
        private WKBaseParaRotinas _baseParaRotinas;

        /// <summary>
        /// The argument is kept without a null check, so whatever is supplied reaches each domain
        /// object as is.
        /// </summary>
        public WKAcessoGerenciador(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

        public DominioAcessoTelasGerenciador GetDominioAcessoTelasGerenciador()
        {
            return new DominioAcessoTelasGerenciador(_baseParaRotinas);
        }

        public DominioContratosNovosCancelados GetDominioContratosNovosCancelados()
        {
            return new DominioContratosNovosCancelados(_baseParaRotinas);
        }

        public DominioFaturamentosFuturos GetDominioFaturamentosFuturos()
        {
            return new DominioFaturamentosFuturos(_baseParaRotinas);
        }

        /// <summary>
        /// A separate type from the one GetDominioFaturamentosFuturos builds; each of the two
        /// getters returns its own new object.
        /// </summary>
        public DominioFaturamentosFuturos_Detalhado GetDominioFaturamentosFuturos_Detalhado()
        {
            return new DominioFaturamentosFuturos_Detalhado(_baseParaRotinas);
        }

        public DominioNaoFaturados GetDominioNaoFaturados()
        {
            return new DominioNaoFaturados(_baseParaRotinas);
        }

        public DominioReajustarRenovar GetDominioReajustarRenovar()
        {
            return new DominioReajustarRenovar(_baseParaRotinas);
        }

        public DominioSituacaoContratos GetDominioSituacaoContratos()
        {
            return new DominioSituacaoContratos(_baseParaRotinas);
        }

        public DominioTicketMedio GetDominioTicketMedio()
        {
            return new DominioTicketMedio(_baseParaRotinas);
        }

        public DominioTopClientesServicos GetDominioTopClientesServicos()
        {
            return new DominioTopClientesServicos(_baseParaRotinas);
        }
    }
}
