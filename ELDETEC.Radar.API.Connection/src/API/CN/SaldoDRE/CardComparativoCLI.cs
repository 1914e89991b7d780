/*
 * Public-field row; Diferenca and Variacao are stored values and are not computed from Saldo and
 * SaldoComparado here.
 */
namespace API.CN.SaldoDRE
{
    public class CardComparativoCLI
    {
        public uint PosicaoConta;
        public string NomePlanoAlternativo;
        public long Saldo;
        public long SaldoComparado;
        public long Diferenca;
        public long Variacao;

        public CardComparativoCLI() { }
    }
}
