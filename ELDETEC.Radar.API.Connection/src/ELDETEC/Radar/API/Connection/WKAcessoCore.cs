/*
 * Builds the Core domain objects. Each Get method creates a new instance on every call from the
 * WKBaseParaRotinas passed to the constructor, with no caching and no required call order.
 * Repeated calls therefore give distinct objects that share one base reference.
 */
namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the Core area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoCore
    {
        /// <summary>
        /// Assigned only in the constructor and never changed afterwards, so every domain object
        /// this instance creates works from the same base for its whole lifetime.
        /// </summary>
        private WKBaseParaRotinas _baseParaRotinas;

        /// <summary>
        /// The argument is stored as given, with no null check; a null base is passed straight on
        /// to each domain object.
        /// </summary>
        public WKAcessoCore(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

        /// <summary>
        /// Each getter here follows this pattern: a new object per call, so a caller that wants to
        /// reuse one instance must keep the returned reference itself.
        /// </summary>
        public DominioDataBase GetDominioDataBase()
        {
            return new DominioDataBase(_baseParaRotinas);
        }

        public DominioNPS GetDominioNPS()
        {
            return new DominioNPS(_baseParaRotinas);
        }

        public DominioPreviewFeatures GetDominioPreviewFeatures()
        {
            return new DominioPreviewFeatures(_baseParaRotinas);
        }

        public DominioAcessosCore GetDominioAcessosCore()
        {
            return new DominioAcessosCore(_baseParaRotinas);
        }

        public DominioAcoes GetDominioAcoes()
        {
            return new DominioAcoes(_baseParaRotinas);
        }

        public DominioAlertas GetDominioAlertas()
        {
            return new DominioAlertas(_baseParaRotinas);
        }

        public DominioAnalytics GetDominioAnalytics()
        {
            return new DominioAnalytics(_baseParaRotinas);
        }

        public DominioCards GetDominioCards()
        {
            return new DominioCards(_baseParaRotinas);
        }

        public DominioConsultas GetDominioConsultas()
        {
            return new DominioConsultas(_baseParaRotinas);
        }

        public DominioControleBaseDados GetDominioControleBaseDados()
        {
            return new DominioControleBaseDados(_baseParaRotinas);
        }

        public DominioMIKIA GetDominioMIKIA()
        {
            return new DominioMIKIA(_baseParaRotinas);
        }

        public DominioMenu GetDominioMenu()
        {
            return new DominioMenu(_baseParaRotinas);
        }

        public DominioMineracao GetDominioMineracao()
        {
            return new DominioMineracao(_baseParaRotinas);
        }

        public DominioNotificacoes GetDominioNotificacoes()
        {
            return new DominioNotificacoes(_baseParaRotinas);
        }

        public DominioPersonalizacao GetDominioPersonalizacao()
        {
            return new DominioPersonalizacao(_baseParaRotinas);
        }

        public DominioProcessosFavoritos GetDominioProcessosFavoritos()
        {
            return new DominioProcessosFavoritos(_baseParaRotinas);
        }

        public DominioProcessosRecentes GetDominioProcessosRecentes()
        {
            return new DominioProcessosRecentes(_baseParaRotinas);
        }

        public DominioWorkspaces GetDominioWorkspaces()
        {
            return new DominioWorkspaces(_baseParaRotinas);
        }
    }
}
