using API.EF;
using API.CSR;
using API.FT;
using API.PRX;
using API.PVD;
using API.SSS;
using API.TMA;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Payment methods domain; behaviour comes from DominioEmpresarialBase.
    /// </summary>
    public class DominioFormaPagamento : DominioEmpresarialBase
    {
        public DominioFormaPagamento(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }
    }
}
