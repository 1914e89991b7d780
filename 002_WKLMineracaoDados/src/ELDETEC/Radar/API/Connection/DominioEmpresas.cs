

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Companies domain; it adds nothing here, so behaviour comes from DominioEmpresarialBase.
    /// </summary>
    public class DominioEmpresas : DominioEmpresarialBase
    {
        public DominioEmpresas(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }
    }
}
