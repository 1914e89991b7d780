/*
 * Ranking filter options and item shapes for ranking results; ItemConteudoDetalhado extends
 * ItensConteudo, so it also carries Percentual and UltimaVenda.
 */
namespace WKLMineracaoDados.Ranking
{
    public class Filtro : FiltroBase
    {
        public sbyte TipoRanking;
        public bool Produto;
    }

    public class ItemConteudoDetalhado : ItensConteudo
    {
        public string ValorComparacao;
        public string Variacao;
    }

    public class ItemFTRanking : ItemFT
    {
        /// <summary>
        /// Quantity and last-sale value use decimal here, unlike the string values on
        /// ItensConteudo.
        /// </summary>
        public decimal QuantidadeEstoque;
        public decimal ValorUltimaVenda;
        public string AbreviaturaUnidadeMedida;
        public ulong DataUltimaVenda;
    }

    public class ItensConteudo : ItensBase
    {
        public string Percentual;
        public UltimaVenda UltimaVenda;
    }
}
