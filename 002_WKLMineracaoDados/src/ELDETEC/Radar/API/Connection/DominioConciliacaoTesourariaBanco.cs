using API.FN.ConciliacaoTesourariaBanco;
using System.Text.Json;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Bank-versus-treasury reconciliation domain; all behavior comes from DominioFinanceiroBase.
    /// </summary>
    public class DominioConciliacaoTesourariaBanco : DominioFinanceiroBase
    {
        public DominioConciliacaoTesourariaBanco(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
