/*
 * Carries a Card list, a separate list of string codes and paging data, with no enforced link
 * between the two list lengths.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados.Contrato.NaoFaturados
{
    public class CardListaNaoFaturados : CardBaseCLI
    {
        public List<Card> Dados;
        public List<string> CodigosContratos;
        public WKLMineracaoDados.Paginacao.DadosPaginacao Paginacao;
    }
}
