/*
 * Produces the Folha domain objects. Every getter constructs a fresh object per call around the
 * WKBaseParaRotinas passed to the constructor, with no caching and no ordering between calls.
 */
namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the Folha area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoFolha
    {
        /// <summary>
        /// Only the constructor assigns it; all domain objects built here get this one reference.
        /// </summary>
        private WKBaseParaRotinas _baseParaRotinas;

        /// <summary>
        /// Keeps the argument as given; a null base is not rejected here and goes on to each domain
        /// object.
        /// </summary>
        public WKAcessoFolha(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

        public DominioAcessoTelasFolha GetDominioAcessoTelasFolha()
        {
            return new DominioAcessoTelasFolha(_baseParaRotinas);
        }

        public DominioAvisosVencimentos GetDominioAvisosVencimentos()
        {
            return new DominioAvisosVencimentos(_baseParaRotinas);
        }

        public DominioCustoFolha GetDominioCustoFolha()
        {
            return new DominioCustoFolha(_baseParaRotinas);
        }

        public DominioEsocial GetDominioEsocial()
        {
            return new DominioEsocial(_baseParaRotinas);
        }

        public DominioFerias GetDominioFerias()
        {
            return new DominioFerias(_baseParaRotinas);
        }

        public DominioIndicadorColaboradores GetDominioIndicadorColaboradores()
        {
            return new DominioIndicadorColaboradores(_baseParaRotinas);
        }

        public DominioOrganograma GetDominioOrganograma()
        {
            return new DominioOrganograma(_baseParaRotinas);
        }
    }
}
