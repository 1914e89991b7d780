using API.FT;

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
