/*
 * Filter adding a byte status, paging, service ids, products and chart options to FiltroBase, plus
 * an item type extending ItemFT with a signed Status.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados.Orcamento
{
    public class Filtro : FiltroBase
    {
        public byte SituacaoOrcamento;
        public WKLMineracaoDados.Paginacao.DadosFiltroPaginacao Paginacao;
        public List<uint> Servicos;
        public List<Produto> Produtos;
        public bool ExibirGrafico;
        public ETipoGrafico TipoGrafico;
    }

    public class ItemOrcamento : ItemFT
    {
        public sbyte Status;
    }
}
