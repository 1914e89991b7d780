
namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Domain class that adds nothing beyond DominioEmpresarialBase.
    /// </summary>
    public class DominioDuimp : DominioEmpresarialBase
    {
        public DominioDuimp(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
