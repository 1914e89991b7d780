using ELDETEC.Radar.API;
using ELDETEC.Radar.API.Model;
using WKLMineracaoDados;


namespace ELDETEC.Radar.API.Connection
{
	/// <summary>
	/// Adds no members; its behaviour comes entirely from DominioCoreBase.
	/// </summary>
	public class DominioAcessosCore : DominioCoreBase
	{
		public DominioAcessosCore(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
		{

		}
	}
}
