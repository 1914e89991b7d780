
namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Production progress domain; all behavior comes from DominioProducaoBase.
    /// </summary>
    public class DominioProgressoProducao : DominioProducaoBase
    {
        public DominioProgressoProducao(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
