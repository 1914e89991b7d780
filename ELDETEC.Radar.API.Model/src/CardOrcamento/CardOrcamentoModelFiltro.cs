/*
 * Filter types for the budget card, layered by inheritance. FiltroGeral adds service and product
 * selections to the shared commercial filter, and FiltroDetalhado adds a situation, paging and
 * ordering. The Retorno variants also carry a CodigosFiltro with the code strings for the chosen
 * items. Every list starts empty rather than null.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.CardOrcamento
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
        public ESituacaoOrcamento Situacao { get; set; }
        /// <summary>
        /// Page 1 and 10 items per page by default, taken from the base filter's protected
        /// constants; ordering defaults to DataValidade.
        /// </summary>
        public int NumPagina { get; set; } = DEFAULT_NUM_PAGINA;
        public int QtdItens { get; set; } = DEFAULT_QTDE_ITENS;
        public Cards.Comercial.ETipoOrdenacao Ordenacao { get; set; } = Cards.Comercial.ETipoOrdenacao.DataValidade;
    }

    public class FiltroDetalhadoRetorno : FiltroDetalhado
    {
        public CodigosFiltro CodigosFiltro { get; set; } = new CodigosFiltro();
    }
}
