/*
 * Builds the sales-ranking cards from the mined invoices. Each read first turns the card filter
 * into the mining filter and saves it as JSON, then selects invoices by period and by Atende.
 * Linhas builds the ordered rows for one ranking type. Preenche formats a row with its share of
 * the period's total. The detailed view also ranks the period before and matches rows to it by Id
 * to get the variation. BuscaFiltro deserialises the saved JSON with the same options used to
 * write it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.Json;
using ELDETEC.Radar.API.Model.CardRanking;
using ItemFTRanking = WKLMineracaoDados.Ranking.ItemFTRanking;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// The sales rankings over the mined invoices (table NotasFiscaisRanking): the products (or
    /// services) most and least sold, the best clients and the items without sales in the period. Each
    /// read saves its filter (a Ranking.Filtro), which BuscaFiltro answers.
    /// </summary>
    public class DominioRanking : DominioComercialBase
    {
        /// <summary>
        /// The same options serialise in GravaFiltro and deserialise in BuscaFiltro, so the saved
        /// filter reads back the same way.
        /// </summary>
        private static readonly JsonSerializerOptions OpcoesFiltro = UtilJSON.GetOpcoesDeSerializacao();

        /// <summary>
        /// Rows of each ranking of the card.
        /// </summary>
        private const int QuantidadeRanking = 10;

        public DominioRanking(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The ranking asked (all four when none is) with each row's share of the period's sales.
        /// </summary>
        public HttpStatusCode BuscaInformacoesCardRankingGeral(ref Model.CardRanking.Filtro filtro, ref Model.CardRanking.Dados dados)
        {
            // The filter is saved before the data is read.
            WKLMineracaoDados.Ranking.Filtro filtroDados = GravaFiltro(filtro);
            List<WKLMineracaoDados.Ranking.Dados> notas = Notas(filtroDados, false);
            // The total of the current period's invoices is the denominator for each row's
            // Percentual.
            decimal totalVendas = notas.Sum(n => n.ValorTotalNotaFiscal);
            bool ehProduto = filtro.EhProduto;
            // Invalido means all four rankings, in this fixed order.
            ETipoRanking[] tipos = filtro.TipoRanking == ETipoRanking.Invalido
                ? new[] { ETipoRanking.MaisVendidos, ETipoRanking.MenosVendidos, ETipoRanking.MelhoresClientes, ETipoRanking.SemVendas }
                : new[] { filtro.TipoRanking };

            dados.TotalVendas = Formata(totalVendas);
            dados.Itens = tipos.Select(tipo => new Itens
            {
                Id = (int)tipo,
                Label = Titulo(tipo),
                TipoRanking = tipo,
                Conteudo = Linhas(tipo, ehProduto, notas, Notas(filtroDados, null)).Take(QuantidadeRanking).Select(l =>
                {
                    ItensConteudo item = new ItensConteudo();
                    Preenche(item, l, totalVendas);
                    return item;
                }).ToList()
            }).ToList();
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// Every row of the ranking asked (MaisVendidos when none is), with its value in the period before
        /// and the variation.
        /// </summary>
        public HttpStatusCode BuscaInformacoesCardRankingDetalhado(ref Model.CardRanking.Filtro filtro, ref DadosDetalhado dados)
        {
            WKLMineracaoDados.Ranking.Filtro filtroDados = GravaFiltro(filtro);
            // Invalido falls back to MaisVendidos here, not to all four rankings.
            ETipoRanking tipo = filtro.TipoRanking == ETipoRanking.Invalido ? ETipoRanking.MaisVendidos : filtro.TipoRanking;
            List<WKLMineracaoDados.Ranking.Dados> notas = Notas(filtroDados, false);
            List<WKLMineracaoDados.Ranking.Dados> anteriores = Notas(filtroDados, true);
            // For SemVendas the period before is ranked as MaisVendidos, because SemVendas rows
            // always have Valor 0; the comparison then shows what each unsold item sold before.
            // The earlier invoices serve as both the sales and the history.
            Dictionary<uint, decimal> comparado = Linhas(tipo == ETipoRanking.SemVendas ? ETipoRanking.MaisVendidos : tipo, filtro.EhProduto, anteriores, anteriores)
                .ToDictionary(l => l.Id, l => l.Valor);
            decimal totalVendas = notas.Sum(n => n.ValorTotalNotaFiscal);
            (DateTime Inicio, DateTime Fim) periodo = Periodo(filtroDados.Periodo);
            (DateTime Inicio, DateTime Fim) periodoAnterior = Periodo(filtroDados.Periodo, true);

            dados.Periodos = new Periodos
            {
                PeriodoInicial = periodo.Inicio.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                PeriodoFinal = periodo.Fim.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                PeriodoComparadoInicial = periodoAnterior.Inicio.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                PeriodoComparadoFinal = periodoAnterior.Fim.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)
            };
            // Unlike the general card, every row is kept.
            dados.ConteudoDetalhado = Linhas(tipo, filtro.EhProduto, notas, Notas(filtroDados, null)).Select(l =>
            {
                // An Id absent from the period before gives 0 and a Variacao of 0; for example,
                // 150 now against 100 before gives (150 − 100) / 100 × 100 = 50.
                decimal valorComparacao = comparado.GetValueOrDefault(l.Id);
                ItensConteudoDetalhados item = new ItensConteudoDetalhados
                {
                    ValorComparacao = Formata(valorComparacao),
                    Variacao = Formata(valorComparacao == 0 ? 0 : (l.Valor - valorComparacao) / valorComparacao * 100)
                };
                Preenche(item, l, totalVendas);
                return item;
            }).ToList();
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The filter of the last read, with the codes of what it names (the default filter when none).
        /// </summary>
        public HttpStatusCode BuscaFiltro(ref FiltroRetorno filtro)
        {
            // With no saved filter the method returns OK and leaves filtro as it was received.
            WKLMineracaoDados.Ranking.Filtro salvo = LeFiltro<WKLMineracaoDados.Ranking.Filtro>(OpcoesFiltro);
            if (salvo == null)
                return HttpStatusCode.OK;
            DeFiltroBase(salvo, filtro);
            // TipoRanking was stored as an sbyte and is cast back to the enum.
            filtro.TipoRanking = (ETipoRanking)salvo.TipoRanking;
            filtro.EhProduto = salvo.Produto;
            PreencheCodigos(salvo, filtro.CodigosFiltro);
            return HttpStatusCode.OK;
        }

        private WKLMineracaoDados.Ranking.Filtro GravaFiltro(Model.CardRanking.Filtro filtro)
        {
            // TipoRanking is narrowed to sbyte for storage.
            WKLMineracaoDados.Ranking.Filtro filtroDados = new WKLMineracaoDados.Ranking.Filtro { TipoRanking = (sbyte)filtro.TipoRanking, Produto = filtro.EhProduto };
            ParaFiltroBase(filtro, filtroDados);
            // The base overload saves the JSON text of the mining filter.
            GravaFiltro(JsonSerializer.Serialize(filtroDados, OpcoesFiltro));
            return filtroDados;
        }

        /// <summary>
        /// The invoices that pass the filter, issued in its period, the period before (anterior) or at
        /// any time (null).
        /// </summary>
        private List<WKLMineracaoDados.Ranking.Dados> Notas(WKLMineracaoDados.Ranking.Filtro filtro, bool? anterior)
        {
            // When anterior is null the period test is skipped; otherwise its value picks the
            // current period (false) or the one before (true).
            return Le<WKLMineracaoDados.Ranking.Dados>("NotasFiscaisRanking").Where(n => (anterior == null || NoPeriodo(n.DataEmissao, Periodo(filtro.Periodo, anterior.Value)))
                && Atende(filtro, n.ListaRepresentante, n.ListaVendedor, n.Cliente)).ToList();
        }

        /// <summary>
        /// UltimoItem is null for client rows and for service rows.
        /// </summary>
        private record Linha(uint Id, string Label, decimal Valor, ItemFTRanking UltimoItem);

        /// <summary>
        /// The rows of a ranking, in its order: the sold products or services (or clients) by value; for
        /// SemVendas the registered items not sold in the period, with their last sale of all invoices.
        /// </summary>
        private List<Linha> Linhas(ETipoRanking tipo, bool ehProduto, List<WKLMineracaoDados.Ranking.Dados> notas, List<WKLMineracaoDados.Ranking.Dados> todas)
        {
            // Invoices with no client group under key 0. The label comes from the group's first
            // invoice, and ties on value are ordered by name.
            if (tipo == ETipoRanking.MelhoresClientes)
                return notas.GroupBy(n => n.Cliente?.Ponteiro ?? 0)
                    .Select(g => new Linha(g.Key, g.First().Cliente?.Nome, g.Sum(n => n.ValorTotalNotaFiscal), null))
                    .OrderByDescending(l => l.Valor).ThenBy(l => l.Label).ToList();

            // Only Analitico products or services are named. ToDictionary throws if two of them
            // share an ID.
            Dictionary<uint, string> nomes = ehProduto
                ? Le<RegistroProduto>("Produtos").Where(p => p.Cadastro == Model.TipoCadastroProdutoServico.Analitico).ToDictionary(p => (uint)p.ID, p => p.Nome)
                : Le<RegistroServico>("Servicos").Where(s => s.Cadastro == Model.TipoCadastroProdutoServico.Analitico).ToDictionary(s => (uint)s.ID, s => s.Nome);
            // Items come from the history list, so the last sale can fall outside the filtered
            // period.
            List<ItemFTRanking> itensTodos = todas.SelectMany(n => (ehProduto ? n.ListaItemProduto : n.ListaItemServico) ?? new List<ItemFTRanking>()).ToList();
            // The item with the latest DataUltimaVenda for that ID, or null when it was never
            // sold.
            ItemFTRanking ultimo(uint id) => itensTodos.Where(i => i.PonteiroProdutoServico == id).OrderByDescending(i => i.DataUltimaVenda).FirstOrDefault();

            // Sold items are grouped by product or service pointer. An ID that is not registered
            // as Analitico gets a null label.
            List<Linha> vendidos = notas.SelectMany(n => (ehProduto ? n.ListaItemProduto : n.ListaItemServico) ?? new List<ItemFTRanking>())
                .GroupBy(i => i.PonteiroProdutoServico)
                .Select(g => new Linha(g.Key, nomes.GetValueOrDefault(g.Key), g.Sum(i => i.ValorTotal), ehProduto ? ultimo(g.Key) : null)).ToList();
            // MenosVendidos is ascending by value. SemVendas is the registered items missing from
            // vendidos, with value 0, ordered by name. Any other type, MaisVendidos included, is
            // descending by value.
            return tipo switch
            {
                ETipoRanking.MenosVendidos => vendidos.OrderBy(l => l.Valor).ThenBy(l => l.Label).ToList(),
                ETipoRanking.SemVendas => nomes.Where(n => vendidos.All(v => v.Id != n.Key))
                    .Select(n => new Linha(n.Key, n.Value, 0, ehProduto ? ultimo(n.Key) : null)).OrderBy(l => l.Label).ToList(),
                _ => vendidos.OrderByDescending(l => l.Valor).ThenBy(l => l.Label).ToList()
            };
        }

        /// <summary>
        /// Shared by both cards: the detailed item receives the same base fields after its
        /// comparison fields are set.
        /// </summary>
        private static void Preenche(ItensConteudo item, Linha linha, decimal totalVendas)
        {
            item.Id = (int)linha.Id;
            item.Label = linha.Label;
            item.Valor = Formata(linha.Valor);
            item.Percentual = Formata(Percentual(linha.Valor, totalVendas));
            // UltimaVenda is filled only for rows with a last item, so never for clients or
            // services; a DataUltimaVenda of 0 leaves the date null.
            if (linha.UltimoItem != null)
                item.UltimaVenda = new UltimaVenda
                {
                    DataUltimaVenda = linha.UltimoItem.DataUltimaVenda == 0 ? null : FormataData((uint)linha.UltimoItem.DataUltimaVenda),
                    UnidadeMedida = linha.UltimoItem.AbreviaturaUnidadeMedida,
                    QtdEstoque = Formata(linha.UltimoItem.QuantidadeEstoque),
                    ValorUltimaVenda = Formata(linha.UltimoItem.ValorUltimaVenda),
                    ValorEstoque = Formata(linha.UltimoItem.QuantidadeEstoque * linha.UltimoItem.ValorUltimaVenda)
                };
        }

        /// <summary>
        /// Any type other than the three named gets "Sem vendas".
        /// </summary>
        private static string Titulo(ETipoRanking tipo)
        {
            return tipo switch
            {
                ETipoRanking.MaisVendidos => "Mais vendidos",
                ETipoRanking.MenosVendidos => "Menos vendidos",
                ETipoRanking.MelhoresClientes => "Melhores clientes",
                _ => "Sem vendas"
            };
        }
    }
}
