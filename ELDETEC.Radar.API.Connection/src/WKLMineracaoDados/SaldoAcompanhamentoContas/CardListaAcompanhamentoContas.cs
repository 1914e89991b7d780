/*
 * CardBaseCLI response adding one Card list, without paging data.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados.SaldoAcompanhamentoContas
{
    public class CardListaAcompanhamentoContas : CardBaseCLI
    {
        public List<Card> Dados;
    }
}
