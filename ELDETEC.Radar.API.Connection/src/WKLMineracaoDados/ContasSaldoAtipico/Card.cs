/*
 * Plain card: a signed 64-bit Id, three strings and a signed 64-bit value.
 */
namespace WKLMineracaoDados.ContasSaldoAtipico
{
    public class Card
    {
        public long Id;
        public string NomeConta;
        public string CodigoConta;
        public string Classificacao;
        public long Valor;

        // Construtor
        public Card() { }
    }
}
