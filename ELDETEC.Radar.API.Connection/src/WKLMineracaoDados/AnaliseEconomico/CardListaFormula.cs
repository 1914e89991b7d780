/*
 * Three response shapes share the CardBaseCLI base and differ only in the element type of their
 * Dados list.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados.AnaliseEconomico
{
    public class CardListaFormula : CardBaseCLI
    {
        public List<Card> Dados;
    }

    public class CardListaFormulaComparado : CardBaseCLI
    {
        public List<CardComparado> Dados;
    }

    public class CardListaFormulaDetalhado : CardBaseCLI
    {
        public List<CardDetalhado> Dados;
    }
}
