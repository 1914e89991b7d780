using API.FT;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Future billing domain; it adds nothing here, so all behaviour comes from
    /// DominioGerenciadorBase.
    /// </summary>
    public class DominioFaturamentosFuturos : DominioGerenciadorBase
    {
        public DominioFaturamentosFuturos(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }
    }
}
