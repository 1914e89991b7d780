namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Preview features domain; behaviour comes from DominioCoreBase.
    /// </summary>
    public class DominioPreviewFeatures : DominioCoreBase
    {
        public DominioPreviewFeatures(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }
    }
}
