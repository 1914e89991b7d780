/*
 * Comparison card; IDFormula here is a signed int, unlike the uint in Card, and VariacaoEhPositivo
 * is stored rather than derived from Variacao.
 */
namespace WKLMineracaoDados.AnaliseEconomico
{
    public class CardComparado
    {
        public int IDFormula;
        public bool VariacaoEhPositivo;
        public string Descricao;
        public string Complemento;
        public long Valor;
        public long ValorComparado;
        public long Variacao;

        // Construtor
        public CardComparado() { }
    }
}
