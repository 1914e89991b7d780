/*
 * Plain card: an EhContaTitulo flag, three strings and a signed 64-bit value.
 */
namespace WKLMineracaoDados.SaldoAcompanhamentoContas
{
    public class Card
    {
        public bool EhContaTitulo;
        public string NomeConta;
        public string CodigoConta;
        public string Classificacao;
        public long Valor;

        // Construtor
        public Card() { }
    }
}
