/*
 * Mirrors the Orcamento filter except that its status is a signed byte, ranging from -128 to 127,
 * and its item adds a uint DataEntrega.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados.Pedido
{
    public class Filtro : FiltroBase
    {
        public sbyte TipoSituacao;
        public WKLMineracaoDados.Paginacao.DadosFiltroPaginacao Paginacao;
        public List<uint> Servicos;
        public List<Produto> Produtos;
        public bool ExibirGrafico;
        public ETipoGrafico TipoGrafico;
    }

    public class ItemPedido : ItemFT
    {
        public uint DataEntrega;
    }
}
