using ELDETEC.Radar.API.Helper;
using ELDETEC.Radar.API.Model;
using WKCommonWindows;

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
