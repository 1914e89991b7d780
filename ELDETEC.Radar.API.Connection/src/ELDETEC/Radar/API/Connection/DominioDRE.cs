/*
 * Declares a subclass that adds no members and only forwards its constructor argument to the base
 * class.
 */
namespace ELDETEC.Radar.API.Connection
{
    public class DominioDRE: DominioContabilBase
    {
        public DominioDRE(WKBaseParaRotinas baseParaRotinas): base(baseParaRotinas)
        {
        }
    }
}
