/*
 * Extends CardBaseCLI with a Card list plus paging data; both fields are null until assigned.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados.ContasSaldoAtipico
{
    public class CardListaContaSaldoAtipico : CardBaseCLI
    {
        public List<Card> Dados;
        public WKLMineracaoDados.Paginacao.DadosPaginacao Paginacao;
    }
}
