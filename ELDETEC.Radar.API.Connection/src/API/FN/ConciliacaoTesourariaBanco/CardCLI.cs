/*
 * Holds the reconciliation card's content in Dados and reports whether that content has anything
 * to show.
 */
using WKLMineracaoDados;

namespace API.FN.ConciliacaoTesourariaBanco
{
    public class CardCLI : CardBaseCLI
    {
        public CardConteudoCLI Dados;

        public bool TemDados()
        {
            // True only when Dados exists and has at least one account, a nonzero percentage or a
            // non-empty bank list. Service runs do not count, so content that holds only
            // ExecucoesServicos gives false.
            return (Dados != null)
                && (Dados.NumeroContas > 0
                    || Dados.PorcentagemConciliado != 0
                    || (Dados.Bancos != null && Dados.Bancos.Count > 0)
                    );
        }
    }
}
