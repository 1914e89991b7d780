/*
 * Wraps a list of FormulaAnaliseEconomica; Dados stays null until assigned.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados.AnaliseEconomico
{
    public class ListaFormulaAnaliseEconomica
    {
        public List<FormulaAnaliseEconomica> Dados;

        public ListaFormulaAnaliseEconomica() { }
    }
}
