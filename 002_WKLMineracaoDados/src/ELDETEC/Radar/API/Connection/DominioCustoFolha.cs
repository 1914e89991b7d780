
namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Payroll cost domain; all behavior comes from DominioFolhaBase.
    /// </summary>
    public class DominioCustoFolha : DominioFolhaBase
    {
        public DominioCustoFolha(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
