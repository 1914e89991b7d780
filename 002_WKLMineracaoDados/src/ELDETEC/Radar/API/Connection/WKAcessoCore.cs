namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the Core area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoCore
    {
        private WKBaseParaRotinas _baseParaRotinas;

        public WKAcessoCore(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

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
    }
}
