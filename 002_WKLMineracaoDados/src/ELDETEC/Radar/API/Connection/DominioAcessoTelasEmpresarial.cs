
namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Adds no members. The constructor only passes baseParaRotinas to DominioEmpresarialBase.
    /// </summary>
    public class DominioAcessoTelasEmpresarial : DominioEmpresarialBase
    {
        public DominioAcessoTelasEmpresarial(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
