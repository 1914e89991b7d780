/*
 * Unlike the list cards, this response holds one Card, not a list.
 */
namespace WKLMineracaoDados.Contrato.TicketMedio
{
    public class CardTicketMedio : CardBaseCLI
    {
        public Card Dados;
    }
}
