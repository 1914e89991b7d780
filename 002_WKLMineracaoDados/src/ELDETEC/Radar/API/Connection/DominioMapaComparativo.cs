using API.FT;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Comparison map domain; it adds nothing here, so behaviour comes from DominioComprasBase.
    /// </summary>
    public class DominioMapaComparativo : DominioComprasBase
    {
        public DominioMapaComparativo(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }
    }
}
