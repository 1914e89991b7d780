/*
 * A CardBaseCLI response whose only added field is a Card list.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados.Contrato.NovosCancelados
{
    public class CardListaNovosCancelados : CardBaseCLI
    {
        public List<Card> Dados;
    }
}
