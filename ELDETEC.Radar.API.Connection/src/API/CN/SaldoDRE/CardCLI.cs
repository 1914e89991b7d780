/*
 * Plain public-field pair: a text field and a signed 64-bit value.
 */
namespace API.CN.SaldoDRE
{
    public class CardCLI
    {
        public string NomePlanoAlternativo;
        public long Saldo;

        public CardCLI() { }
    }
}
