/*
 * The summary card holds a single Card, while the detailed card holds a list of CardDetalhado.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados.Contrato.FaturamentosFuturos
{
    public class CardFaturamentosFuturos : CardBaseCLI
    {
        public Card Dados;
    }

    public class CardFaturamentosFuturosDetalhado : CardBaseCLI
    {
        public List<CardDetalhado> Dados;
    }
}
