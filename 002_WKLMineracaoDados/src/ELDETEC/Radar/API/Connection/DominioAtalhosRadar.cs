using API;
using ELDETEC.Radar.API.Model;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
	/// <summary>
	/// Adds no members; the constructor only hands the routine base to DominioEmpresarialBase.
	/// </summary>
	public class DominioAtalhosRadar : DominioEmpresarialBase
    {
		public DominioAtalhosRadar(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {

        }
    }
}
