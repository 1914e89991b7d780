/*
 * Plain public-field pair: a signed 64-bit value and a text field.
 */
namespace API.CN.SaldoDRE
{
    public class CardEmpresaMultiEmpresaCLI
    {
        public long Valor;
        public string RazaoSocial;

        public CardEmpresaMultiEmpresaCLI() { }
    }
}
