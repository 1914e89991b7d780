using ELDETEC.Radar.API.Model;
using WKLMineracaoDados;


namespace ELDETEC.Radar.API.Connection
{
	/// <summary>
	/// No members of its own; all behaviour comes from DominioCoreBase.
	/// </summary>
	public class DominioAnalytics : DominioCoreBase
	{
		public DominioAnalytics(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
		{
			
		}

	}
}
