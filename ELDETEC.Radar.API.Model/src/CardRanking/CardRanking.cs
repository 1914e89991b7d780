/*
 * Shapes the ranking card. Dados holds a sales total and a list of Itens, each tagged with a
 * ranking type and holding ranked ItensConteudo rows that may carry last-sale and stock figures.
 * DadosDetalhado pairs the compared periods with rows that add a comparison value and a variation.
 * Filtro extends the shared commercial filter with the ranking type and a product switch, and
 * FiltroRetorno also carries the matching code strings.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.CardRanking
{
    public class ItensBase
    {
        public int Id { get; set; }
        public string? Label { get; set; }
        public string? Valor { get; set; }
    }

    public class UltimaVenda
    {
        public string? DataUltimaVenda { get; set; }
        public string? UnidadeMedida { get; set; }
        public string? QtdEstoque { get; set; }
        public string? ValorUltimaVenda { get; set; }
        public string? ValorEstoque { get; set; }
    }

    public class ItensConteudo : ItensBase
    {
        public UltimaVenda? UltimaVenda { get; set; }
        public string? Percentual { get; set; }
    }

    public class Itens
    {
        public int Id { get; set; }
        public string? Label { get; set; }
        public ETipoRanking TipoRanking { get; set; }
        /// <summary>
        /// No initializer, so Conteudo is null until assigned; the same holds for Dados.Itens and
        /// DadosDetalhado.ConteudoDetalhado.
        /// </summary>
        public List<ItensConteudo> Conteudo { get; set; }
    }

    public class Dados
    {
        public int Id { get; set; }
        public string? TotalVendas { get; set; }
        public List<Itens> Itens { get; set; }
    }

    public class Periodos
    {
        public string? PeriodoInicial { get; set; }
        public string? PeriodoFinal { get; set; }
        public string? PeriodoComparadoInicial { get; set; }
        public string? PeriodoComparadoFinal { get; set; }
    }

    public class ItensConteudoDetalhados : ItensConteudo
    {
        public string? ValorComparacao { get; set; }
        public string? Variacao { get; set; }
    }

    public class DadosDetalhado
    {
        public Periodos? Periodos { get; set; }
        public List<ItensConteudoDetalhados> ConteudoDetalhado { get; set; }

    }

    public class Filtro : Cards.Comercial.FiltroGeral
    {
        public ETipoRanking TipoRanking { get; set; }
        /// <summary>
        /// Defaults to true when a request does not set it.
        /// </summary>
        public bool EhProduto { get; set; } = true;
    }

    public class FiltroRetorno : Filtro
    {
        public Cards.Comercial.CodigosFiltro CodigosFiltro { get; set; } = new Cards.Comercial.CodigosFiltro();
    }
}
