/*
 * Plain public-field card: an unsigned IDFormula, two strings and a signed 64-bit value.
 */
namespace WKLMineracaoDados.AnaliseEconomico
{
    public class Card
    {
        public uint IDFormula;
        public string Descricao;
        public string Complemento;
        public long Valor;

        // Construtor
        public Card() { }
    }
}
