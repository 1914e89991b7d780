using API.FT;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Detailed future billing domain; it adds nothing here, so behaviour comes from
    /// DominioGerenciadorBase.
    /// </summary>
    public class DominioFaturamentosFuturos_Detalhado : DominioGerenciadorBase
    {
        public DominioFaturamentosFuturos_Detalhado(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }
    }
}
