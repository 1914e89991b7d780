
namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Domain class that adds nothing beyond DominioPainelWKRadarBase.
    /// </summary>
    public class DominioPainelWKRadar: DominioPainelWKRadarBase
    {

        public DominioPainelWKRadar(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }


    }
}
