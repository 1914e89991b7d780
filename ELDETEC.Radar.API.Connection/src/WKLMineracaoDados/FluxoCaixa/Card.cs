/*
 * A card with two date strings and five value strings; any parsing or formatting of them happens
 * outside this class.
 */
namespace WKLMineracaoDados.FluxoCaixa
{
    public class Card : CardBaseCLI
    {
        public string DataInicial;
        public string DataFinal;
        public string Saldo;
        public string SaldoInicial;
        public string SaldoFinal;
        public string TotalPagar;
        public string TotalReceber;
    }
}
