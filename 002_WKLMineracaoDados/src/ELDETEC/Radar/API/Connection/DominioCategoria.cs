using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Adds no members. The constructor only passes baseParaRotinas to DominioEmpresarialBase.
    /// </summary>
    public class DominioCategoria: DominioEmpresarialBase
    {
        public DominioCategoria(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
