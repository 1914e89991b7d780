/*
 * CardBaseCLI response adding one Card list, null until assigned.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados.Contrato.Situacao
{
    public class CardListaSituacao : CardBaseCLI
    {
        public List<Card> Dados;
    }
}
