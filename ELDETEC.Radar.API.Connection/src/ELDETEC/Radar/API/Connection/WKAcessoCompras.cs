/*
 * Builds Compras domain objects on demand. Every Get method constructs a new instance on each call
 * and passes it the WKBaseParaRotinas given to the constructor. Nothing is cached, so the methods
 * can be called in any order or repeatedly, and two calls give two distinct objects.
 */
namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the Compras area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoCompras
    {
        /// <summary>
        /// Only the constructor assigns it, with no null check, so whatever it holds, null
        /// included, reaches every domain object built here.
        /// </summary>
        private WKBaseParaRotinas _baseParaRotinas;

        public WKAcessoCompras(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

        public DominioAcessoTelasCompras GetDominioAcessoTelasCompras()
        {
            return new DominioAcessoTelasCompras(_baseParaRotinas);
        }

        public DominioCotacoes GetDominioCotacoes()
        {
            return new DominioCotacoes(_baseParaRotinas);
        }

        public DominioMapaComparativo GetDominioMapaComparativo()
        {
            return new DominioMapaComparativo(_baseParaRotinas);
        }

        public DominioOrdensCompras GetDominioOrdensCompras()
        {
            return new DominioOrdensCompras(_baseParaRotinas);
        }

        public DominioSolicitacoesCompras GetDominioSolicitacoesCompras()
        {
            return new DominioSolicitacoesCompras(_baseParaRotinas);
        }
    }
}
