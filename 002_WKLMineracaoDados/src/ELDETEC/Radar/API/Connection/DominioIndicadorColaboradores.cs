
namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Employee indicator domain; all behavior comes from DominioFolhaBase.
    /// </summary>
    public class DominioIndicadorColaboradores : DominioFolhaBase
    {

        public DominioIndicadorColaboradores(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
