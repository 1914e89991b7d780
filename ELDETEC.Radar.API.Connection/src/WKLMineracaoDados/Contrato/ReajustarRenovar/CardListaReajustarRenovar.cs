/*
 * Adds two unsigned counts beside the Card list and paging; they are stored separately, not
 * derived from Dados.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados.Contrato.ReajustarRenovar
{
    public class CardListaReajustarRenovar : CardBaseCLI
    {
        public List<Card> Dados;
        public WKLMineracaoDados.Paginacao.DadosPaginacao Paginacao;
        public uint QuantidadeReajustar;
        public uint QuantidadeRenovar;
    }
}
