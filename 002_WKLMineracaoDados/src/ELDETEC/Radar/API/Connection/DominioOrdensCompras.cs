using API.EF;
using API.CSR;
using API.FT;
using API.PRX;
using API.SSS;
using API.TMA;
using API.XCT;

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
