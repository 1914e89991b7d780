/*
 * Builds the order-tracking card. BuscaProcessosComerciais saves the filter, keeps the tracking
 * records of the period and of the chosen flows, processes, products and services, and groups them
 * by situation. Each group's counts, times and delays are computed, then the groups are sorted and
 * one page is returned. BuscaFiltro reads the saved filter back with the same JSON options and
 * adds the codes of the chosen ids.
 */
using API.FT.ProcessosComerciais;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.Json;
using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.FT.ProcessosComerciais;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// The order-tracking situations (table ApontamentosAcompanhamentoPedido; flows and processes in
    /// tables FluxosAcompanhamentoPedido and ProcessosAcompanhamentoPedido). Each read saves its
    /// filter, which BuscaFiltro answers.
    /// </summary>
    public class DominioProcessosComerciais : DominioComercialBase
    {
        /// <summary>
        /// Shared by GravaFiltro and BuscaFiltro, so the saved filter is written and read with the
        /// same names and fields.
        /// </summary>
        private static readonly JsonSerializerOptions OpcoesFiltro = new JsonSerializerOptions { PropertyNamingPolicy = JsonNamingPolicy.CamelCase, IncludeFields = true };

        public DominioProcessosComerciais(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// Per situation of a process of a flow (or per situation alone, AgruparSituacoesDeProcessosDiferentes)
        /// the passages of the orders, items or both in the period (the last 30 days, or
        /// PeriodoInicial..PeriodoFinal): how many and how many late (over the deadline), the share on time
        /// (Performance), the average deadline and time, and the delay in total and per late passage;
        /// ordered by performance or average delay, one page. Products and services restrict the items.
        /// </summary>
        public HttpStatusCode BuscaProcessosComerciais(ref FiltroNET filtro, ref CardNET dados)
        {
            // The page number is raised to at least 1 and the item count to at least 0 before the
            // cast to uint, so a negative value never wraps to a large number in the saved filter.
            FiltroCLI filtroCLI = new FiltroCLI
            {
                TipoPeriodo = filtro.TipoPeriodo,
                TipoAnalise = filtro.TipoAnalise,
                TipoOrdenacao = filtro.TipoOrdenacao,
                TipoAcompanhamento = filtro.TipoAcompanhamento,
                AgruparSituacoesDeProcessosDiferentes = filtro.AgruparSituacoesDeProcessosDiferentes,
                PeriodoInicial = filtro.PeriodoInicial,
                PeriodoFinal = filtro.PeriodoFinal,
                Fluxos = filtro.Fluxos,
                Processos = filtro.Processos,
                Produtos = filtro.Produtos,
                Servicos = filtro.Servicos,
                Paginacao = new WKLMineracaoDados.Paginacao.DadosFiltroPaginacao { NumPagina = (uint)Math.Max(filtro.NumPagina, 1), QtdItens = (uint)Math.Max(filtro.QtdItens, 0) }
            };
            GravaFiltro(filtroCLI);

            (DateTime Inicio, DateTime Fim) periodo = (DateTime.Today.AddDays(-30), DateTime.Today);
            // Only the custom period uses the filter's dates. A missing or unreadable date keeps
            // that side of the default 30 days up to today.
            if (filtro.TipoPeriodo == ETipoPeriodo.Personalizado)
                periodo = (LeData(filtro.PeriodoInicial) ?? periodo.Inicio, LeData(filtro.PeriodoFinal) ?? periodo.Fim);
            List<DadosConsultaFluxosAcompanhamentoPedidoConteudo> fluxos = Le<DadosConsultaFluxosAcompanhamentoPedidoConteudo>("FluxosAcompanhamentoPedido");
            List<DadosConsultaProcessosAcompanhamentoPedidoConteudo> processos = Le<DadosConsultaProcessosAcompanhamentoPedidoConteudo>("ProcessosAcompanhamentoPedido");
            bool agrupar = filtro.AgruparSituacoesDeProcessosDiferentes;
            ETipoAcompanhamento acompanhamento = filtro.TipoAcompanhamento;

            // With Ambos every record passes. Itens keeps only item records, and any other value
            // keeps only records that are not items. The product or service lists apply to items
            // only, chosen by EhProduto. When grouping by situation alone, the flow and process
            // are set to 0 so records from different processes merge.
            List<SituacaoCardCLI> situacoes = Le<RegistroApontamentoAcompanhamento>("ApontamentosAcompanhamentoPedido")
                .Where(a => NoPeriodo(a.Data, periodo) && Atende(filtroCLI.Fluxos, a.Fluxo) && Atende(filtroCLI.Processos, a.Processo)
                    && (acompanhamento == ETipoAcompanhamento.Ambos || a.Item == (acompanhamento == ETipoAcompanhamento.Itens))
                    && (!a.Item || Atende(a.EhProduto ? filtroCLI.Produtos : filtroCLI.Servicos, a.PonteiroProdutoServico)))
                .GroupBy(a => agrupar ? (0u, 0u, a.Situacao) : (a.Fluxo, a.Processo, a.Situacao))
                .Select(g =>
                {
                    // A record is late only when its time is strictly above its deadline. A record
                    // that takes exactly the deadline is on time.
                    List<RegistroApontamentoAcompanhamento> atrasados = g.Where(a => a.TempoEmMinutos > a.PrazoEmMinutos).ToList();
                    uint atraso = (uint)atrasados.Sum(a => a.TempoEmMinutos - a.PrazoEmMinutos);
                    // For example, times of 50, 70 and 90 minutes against a 60-minute deadline
                    // make 2 late records with 40 minutes of delay, an average delay of 20 and a
                    // performance of 1/3. The average delay uses integer division, so 41 minutes
                    // over 2 records gives 20.
                    return new SituacaoCardCLI
                    {
                        DescricaoSituacao = g.Key.Situacao,
                        DescricaoProcesso = agrupar ? null : processos.FirstOrDefault(p => p.ID == g.Key.Item2)?.Descricao,
                        DescricaoFluxo = agrupar ? null : fluxos.FirstOrDefault(f => f.ID == g.Key.Item1)?.Descricao,
                        Performance = Formata(Percentual(g.Count() - atrasados.Count, g.Count())),
                        PrazoEmMinutos = (uint)Math.Round(g.Average(a => a.PrazoEmMinutos)),
                        TempoMedioApontamentoEmMinutos = (uint)Math.Round(g.Average(a => a.TempoEmMinutos)),
                        TempoMedioAtrasoEmMinutos = atrasados.Count == 0 ? 0 : atraso / (uint)atrasados.Count,
                        TempoTotalAtrasoEmMinutos = atraso,
                        QuantidadeSituacoesAtrasadas = (uint)atrasados.Count,
                        QuantidadeSituacoes = (uint)g.Count()
                    };
                }).ToList();
            // The average-delay analysis sorts by that average. Any other analysis sorts by the
            // on-time share recomputed as a number, because Performance holds it already
            // formatted.
            Func<SituacaoCardCLI, decimal> chave = filtro.TipoAnalise == ETipoAnalise.TempoMedioDeAtraso
                ? s => s.TempoMedioAtrasoEmMinutos
                : s => Percentual(s.QuantidadeSituacoes - s.QuantidadeSituacoesAtrasadas, s.QuantidadeSituacoes);
            // Ties are broken by the situation's description.
            situacoes = (filtro.TipoOrdenacao == ETipoOrdenacao.Decrescente ? situacoes.OrderByDescending(chave) : situacoes.OrderBy(chave))
                .ThenBy(s => s.DescricaoSituacao).ToList();

            // The page is cut from the whole sorted list, so the order holds across pages. The
            // paging details go into dados.Paginacao.
            dados.Situacoes = Pagina(situacoes, filtro.NumPagina, filtro.QtdItens, out DadosConsultaPaginacao paginacao).Select(s => new SituacaoCardNET
            {
                DescricaoSituacao = s.DescricaoSituacao,
                DescricaoProcesso = s.DescricaoProcesso,
                DescricaoFluxo = s.DescricaoFluxo,
                Performance = s.Performance,
                PrazoEmMinutos = s.PrazoEmMinutos,
                TempoMedioApontamentoEmMinutos = s.TempoMedioApontamentoEmMinutos,
                TempoMedioAtrasoEmMinutos = s.TempoMedioAtrasoEmMinutos,
                TempoTotalAtrasoEmMinutos = s.TempoTotalAtrasoEmMinutos,
                QuantidadeSituacoesAtrasadas = s.QuantidadeSituacoesAtrasadas,
                QuantidadeSituacoes = s.QuantidadeSituacoes
            }).ToList();
            dados.Paginacao = paginacao;
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The filter of the last read, with the codes of its flows, processes, products and services
        /// (the default filter when none).
        /// </summary>
        public HttpStatusCode BuscaFiltro(ref FiltroRetornoNET filtro)
        {
            FiltroCLI salvo = LeFiltro<FiltroCLI>(OpcoesFiltro);
            // Without a saved filter the caller's default is returned unchanged.
            if (salvo == null)
                return HttpStatusCode.OK;
            filtro.TipoPeriodo = salvo.TipoPeriodo;
            filtro.TipoAnalise = salvo.TipoAnalise;
            filtro.TipoOrdenacao = salvo.TipoOrdenacao;
            filtro.TipoAcompanhamento = salvo.TipoAcompanhamento;
            filtro.AgruparSituacoesDeProcessosDiferentes = salvo.AgruparSituacoesDeProcessosDiferentes;
            filtro.PeriodoInicial = DataFiltro(salvo.PeriodoInicial);
            filtro.PeriodoFinal = DataFiltro(salvo.PeriodoFinal);
            filtro.Fluxos = salvo.Fluxos ?? new List<uint>();
            filtro.Processos = salvo.Processos ?? new List<uint>();
            filtro.Produtos = salvo.Produtos ?? new List<uint>();
            filtro.Servicos = salvo.Servicos ?? new List<uint>();
            // Saved paging is restored only when it has a nonzero item count. Otherwise the
            // caller's paging stays.
            if (salvo.Paginacao != null && salvo.Paginacao.QtdItens != 0)
                (filtro.NumPagina, filtro.QtdItens) = ((int)salvo.Paginacao.NumPagina, (int)salvo.Paginacao.QtdItens);
            // The codes are read from the tables of flows, processes, products and services for
            // the chosen ids.
            filtro.CodigosFluxos = Codigos<DadosConsultaFluxosAcompanhamentoPedidoConteudo>("FluxosAcompanhamentoPedido", filtro.Fluxos, f => f.ID, f => f.Codigo);
            filtro.CodigosProcessos = Codigos<DadosConsultaProcessosAcompanhamentoPedidoConteudo>("ProcessosAcompanhamentoPedido", filtro.Processos, p => p.ID, p => p.Codigo);
            filtro.CodigosProdutos = Codigos<RegistroProduto>("Produtos", filtro.Produtos, p => p.ID, p => p.Codigo);
            filtro.CodigosServicos = Codigos<RegistroServico>("Servicos", filtro.Servicos, s => s.ID, s => s.Codigo);
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// Saves the filter as camelCase JSON with the options BuscaFiltro reads it back with.
        /// </summary>
        private void GravaFiltro(FiltroCLI dadosFiltroCLI)
        {
            // FiltroCLI exposes public fields, which System.Text.Json writes only with IncludeFields.
            GravaFiltro(JsonSerializer.Serialize(dadosFiltroCLI, OpcoesFiltro));
        }
    }
}
