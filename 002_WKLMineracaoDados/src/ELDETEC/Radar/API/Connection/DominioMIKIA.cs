
namespace ELDETEC.Radar.API.Connection
{
	/// <summary>
	/// Assistant domain; behaviour comes from DominioCoreBase.
	/// </summary>
	public class DominioMIKIA : DominioCoreBase
	{
        public DominioMIKIA(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }
	}
}
