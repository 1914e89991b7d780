
/*
 * Stores a card's type as the unsigned numeric value of the TipoMineracao given to the
 * constructor.
 */
namespace WKLMineracaoDados
{
    public class CardBaseCLI
    {
        public uint TipoCard;
        public CardBaseCLI(TipoMineracao eTipoMineracao = default)
        {
            TipoCard = (uint)eTipoMineracao;
        }
    }
}
