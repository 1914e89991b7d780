/*
 * Plain pair: a signed int IDFormula and a name string.
 */
namespace WKLMineracaoDados.AnaliseEconomico
{
    public class FormulaAnaliseEconomica
    {
        public int IDFormula;
        public string NomeFormula;

        public FormulaAnaliseEconomica() { }
    }
}
