
namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Domain class that adds nothing beyond DominioFolhaBase.
    /// </summary>
    public class DominioEsocial: DominioFolhaBase 
    {

        public DominioEsocial(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }

}
