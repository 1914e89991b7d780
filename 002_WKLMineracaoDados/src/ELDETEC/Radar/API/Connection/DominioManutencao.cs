
namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Maintenance domain; all behavior comes from DominioProducaoBase.
    /// </summary>
    public class DominioManutencao : DominioProducaoBase
    {
        public DominioManutencao(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
