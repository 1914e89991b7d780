/*
 * Leaf of the formula tree: one signed 64-bit value.
 */
namespace WKLMineracaoDados.AnaliseEconomico
{
    public class DadosValorItem
    {
        public long ValorItem;

        // Construtor
        public DadosValorItem() { }
    }
}
