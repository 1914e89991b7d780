/*
 * Order card filters built like the budget ones. FiltroGeral adds services and products to the
 * shared commercial filter, FiltroDetalhado adds paging, ordering and a situation, and the Retorno
 * variants add the matching code strings. All lists start empty.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.PedidoCard
{
    public class FiltroGeral : Cards.Comercial.FiltroGeral
    {
        public List<uint> Servicos { get; set; } = new List<uint>();
        public List<Cards.Comercial.Produto> Produtos { get; set; } = new List<Cards.Comercial.Produto>();
    }

    public class CodigosFiltro : Cards.Comercial.CodigosFiltro
    {
        public List<string> CodigoServico { get; set; } = new List<string>();
        public List<Cards.Comercial.CodigosProduto?> CodigoProduto { get; set; }
            = new List<Cards.Comercial.CodigosProduto?>();
    }

    public class FiltroGeralRetorno : FiltroGeral
    {
        public CodigosFiltro CodigosFiltro { get; set; } = new CodigosFiltro(); 
    }

    public class FiltroDetalhado : FiltroGeral
    {
        /// <summary>
        /// A detailed order filter starts at page 1 with 10 items, DataValidade ordering and the
        /// Pendente situation unless the request sets them.
        /// </summary>
        public int NumPagina { get; set; } = DEFAULT_NUM_PAGINA;
        public int QtdItens { get; set; } = DEFAULT_QTDE_ITENS;
        public Cards.Comercial.ETipoOrdenacao Ordenacao { get; set; }
            = Cards.Comercial.ETipoOrdenacao.DataValidade;
        public ESituacaoPedido Situacao { get; set; } = ESituacaoPedido.Pendente;
    }

    public class FiltroDetalhadoRetorno : FiltroDetalhado
    {
        public CodigosFiltro CodigosFiltro { get; set; } = new CodigosFiltro();
    }
}
