/*
 * Plain three-string record; DadosFormula keeps these in ListaDadosItemFormula.
 */
namespace WKLMineracaoDados.AnaliseEconomico
{
    public class DadosItemFormula
    {
        public string CodigoItem;
        public string NomeConta;
        public string ClassificacaoConta;

        // Construtor
        public DadosItemFormula() { }
    }
}
