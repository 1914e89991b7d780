using API.FT;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Purchase orders domain; behaviour comes from DominioComprasBase.
    /// </summary>
    public class DominioOrdensCompras : DominioComprasBase
    {
        public DominioOrdensCompras(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }
    }
}
