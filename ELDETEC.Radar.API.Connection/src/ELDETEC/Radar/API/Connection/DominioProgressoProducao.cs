/*
 * Builds the production-progress card from the production orders stored in table
 * ProgressoProducao. Etapas turns the filter into order-and-step pairs, which every method shares.
 * BuscaProgressoProducao groups them by process or section and then by product.
 * BuscaProgressoProducaoDetalhado lists the orders of one of those groups. GetResumo sums them
 * all. Totais measures programmed, processed and lost amounts in units or in hours. The detailed
 * view and the summary use the last saved filter, so BuscaProgressoProducao must run first for
 * them to match what the card shows.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.Json;
using API.PP.ProgressoProducao;
using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.PP.ProgressoProducao;
using Mineracao.PP.ProgressoProducao;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Production progress card: the process steps of the orders of table ProgressoProducao
    /// (DadosCLI records) in the saved filter, grouped by production section or process.
    /// </summary>
    public class DominioProgressoProducao : DominioProducaoBase
    {
        /// <summary>
        /// DadosApontamentoOperacaoCLI.Acao of a stop (1 start, 2 stop, 3 end).
        /// </summary>
        private const byte AcaoParada = 2;

        public DominioProgressoProducao(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// Saves the filter and builds one group per process or section, with its totals,
        /// percentages and products.
        /// </summary>
        public HttpStatusCode BuscaProgressoProducao(ref FiltroNET filtroNET, ref CardNET card)
        {
            FiltroGeralCLI filtro = ParaCLI(filtroNET);
            GravaFiltro(filtro);
            List<(DadosOrdemProducaoCLI Ordem, DadosOrdemProducaoProcessoCLI Processo)> etapas = Etapas(filtro, Le<DadosCLI>("ProgressoProducao"));
            // The process view uses table Processos. The section view copies the sections into the
            // same type so that one lookup serves both views. DistinctBy keeps ToDictionary from
            // failing on a repeated ID.
            Dictionary<uint, DadosConsultaProcessosConteudo> grupos = (filtro.TipoVisao == ETipoVisao.DTVProcessos
                ? Le<DadosConsultaProcessosConteudo>("Processos")
                : Le<DadosConsultaSecoesProducaoConteudo>("SecoesProducao").Select(s => new DadosConsultaProcessosConteudo { ID = s.ID, Codigo = s.Codigo, Descricao = s.Descricao }).ToList())
                .DistinctBy(g => g.ID).ToDictionary(g => (uint)g.ID);
            List<RegistroProduto> produtos = Le<RegistroProduto>("Produtos");
            List<RegistroItemGrade> itensGrade = Le<RegistroItemGrade>("ItensGrade");

            // Shown only when counting hours: any step with a standard time of 0 or less adds no
            // hours.
            card.ProdutosSemTempoPadrao = filtro.ProgressoHoras && etapas.Any(e => e.Processo.V8TempoPadraoPorUnidade <= 0);
            // Groups are ordered by code. A group missing from the table has a null code and sorts
            // first. Id numbers the groups from 1 in that order.
            card.Agrupamentos = etapas.GroupBy(e => Agrupamento(filtro, e.Processo)).OrderBy(g => grupos.GetValueOrDefault(g.Key)?.Codigo).Select((g, i) =>
            {
                (decimal programado, decimal processado, decimal perdas) = Totais(filtro, g);
                // For example, 200 programmed, 150 processed and 10 lost give 70,00 processed
                // without losses and 5,00 lost.
                return new CardConteudoNET
                {
                    Id = (uint)i + 1,
                    IdAgrupamento = g.Key,
                    Codigo = grupos.GetValueOrDefault(g.Key)?.Codigo,
                    Descricao = grupos.GetValueOrDefault(g.Key)?.Descricao,
                    Programado = FormataQuantidade(programado),
                    Processado = FormataQuantidade(processado),
                    Perdas = FormataQuantidade(perdas),
                    PercentualProcessadoSemPerdas = Percentual(processado - perdas, programado),
                    PercentualPerdas = Percentual(perdas, programado),
                    Produtos = g.GroupBy(e => (e.Ordem.PosicaoProduto?.Ponteiro ?? 0, e.Ordem.PosicaoProduto?.PonteiroItemGrade1 ?? 0,
                        e.Ordem.PosicaoProduto?.PonteiroItemGrade2 ?? 0, e.Ordem.PosicaoProduto?.PonteiroItemGrade3 ?? 0)).Select((p, j) =>
                    {
                        // Products are grouped by product and their three grid items, so each grid
                        // combination gets its own row.
                        RegistroProduto produto = produtos.FirstOrDefault(r => r.ID == p.Key.Item1);
                        (decimal programadoProduto, decimal processadoProduto, _) = Totais(filtro, p);
                        // The name is the product's name followed by the descriptions of its
                        // nonzero grid items. Names missing from the tables are skipped.
                        return new CardConteudoProdutoNET
                        {
                            Id = (uint)j + 1,
                            Codigo = produto?.Codigo,
                            // The name and the descriptions of the grid items.
                            Nome = string.Join(" ", new[] { produto?.Nome }.Concat(new[] { p.Key.Item2, p.Key.Item3, p.Key.Item4 }
                                .Where(id => id != 0).Select(id => itensGrade.FirstOrDefault(r => r.ID == id)?.Descricao)).Where(n => !string.IsNullOrEmpty(n))),
                            IdProduto = p.Key.Item1,
                            IdGrade1 = p.Key.Item2,
                            IdGrade2 = p.Key.Item3,
                            IdGrade3 = p.Key.Item4,
                            Programado = FormataQuantidade(programadoProduto),
                            Processado = FormataQuantidade(processadoProduto)
                        };
                    }).ToList()
                };
            }).ToList();
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The saved filter (the default one when none was saved) with the codes of the sections,
        /// processes, clients and product chosen.
        /// </summary>
        public void BuscaFiltroProgressoProducao(ref FiltroRetornoNET retorno)
        {
            // The default filter is used when nothing was saved.
            FiltroGeralCLI filtro = FiltroGravado();
            // The CLI enums are cast back to the Model's enums, which use the same numbering.
            retorno.Periodo = (TypeTipoPeriodo)filtro.Periodo;
            retorno.PeriodoInicial = filtro.PeriodoInicial;
            retorno.PeriodoFinal = filtro.PeriodoFinal;
            retorno.TipoVisao = (TypeTipoVisao)filtro.TipoVisao;
            retorno.SecoesProducao = filtro.SecoesProducao ?? new List<uint>();
            retorno.Processos = filtro.Processos ?? new List<uint>();
            retorno.Clientes = filtro.Clientes ?? new List<uint>();
            retorno.NumeroPedido = filtro.NumeroPedido;
            // A saved filter without a product gives zero pointers.
            FiltroGeralProdutoCLI produto = filtro.Produto ?? new FiltroGeralProdutoCLI();
            retorno.Produto = new FiltroProdutoNET
            {
                PonteiroProduto = produto.PonteiroProduto,
                PonteiroItemGrade1 = produto.PonteiroItemGrade1,
                PonteiroItemGrade2 = produto.PonteiroItemGrade2,
                PonteiroItemGrade3 = produto.PonteiroItemGrade3
            };
            retorno.ProgressoHoras = filtro.ProgressoHoras;
            retorno.OperacoesEmProcessamento = filtro.OperacoesEmProcessamento;
            retorno.OrdensImpressasSemPrevisaoInicio = filtro.OrdensImpressasSemPrevisaoInicio;
            retorno.TipoItemAtendimento = (uint)filtro.TipoItemAtendimento;
            retorno.InfExtra1 = filtro.InfExtra1;
            retorno.InfExtra2 = filtro.InfExtra2;
            retorno.InfExtra3 = filtro.InfExtra3;
            retorno.InfExtra4 = filtro.InfExtra4;
            retorno.InfExtra5 = filtro.InfExtra5;
            retorno.ListaCodigoSecaoProducao = Codigos<DadosConsultaSecoesProducaoConteudo>("SecoesProducao", s => s.ID, s => s.Codigo, retorno.SecoesProducao);
            retorno.ListaCodigoProcesso = Codigos<DadosConsultaProcessosConteudo>("Processos", p => p.ID, p => p.Codigo, retorno.Processos);
            retorno.ListaCodigoCliente = Codigos<RegistroConta>("Contas", c => c.ID, c => c.Codigo, retorno.Clientes);
            // The product code is built from the product and its three grid items.
            retorno.CodigoProduto = CodigoProduto(produto.PonteiroProduto, produto.PonteiroItemGrade1, produto.PonteiroItemGrade2, produto.PonteiroItemGrade3);
        }

        /// <summary>
        /// The orders of one group (and product) of the card under the saved filter.
        /// </summary>
        public HttpStatusCode BuscaProgressoProducaoDetalhado(ref FiltroDetalhadoNET filtroDetalhado, ref CardDetalhadoNET card)
        {
            // Uses the saved filter, so the orders match the card built by the last
            // BuscaProgressoProducao.
            FiltroGeralCLI filtro = FiltroGravado();
            FiltroDetalhadoNET detalhe = filtroDetalhado;
            List<DadosCLI> dados = Le<DadosCLI>("ProgressoProducao");
            List<RegistroProduto> produtos = Le<RegistroProduto>("Produtos");
            // Pointings and quality records are gathered from every record of the table and
            // matched to an order by ChaveOP below.
            List<DadosApontamentoOperacaoCLI> apontamentos = dados.SelectMany(d => d.ListaApontamentoOperacao ?? new List<DadosApontamentoOperacaoCLI>()).ToList();
            List<DadosRegistroQualidadeCLI> qualidade = dados.SelectMany(d => d.ListaRegistroQualidade ?? new List<DadosRegistroQualidadeCLI>()).ToList();
            List<RegistroConta> contas = Le<RegistroConta>("Contas");
            List<RegistroUsuario> usuarios = Le<RegistroUsuario>("Usuarios");
            List<RegistroCodigoDescricao> operacoes = Le<RegistroCodigoDescricao>("OperacoesProducao");

            // Only the steps of the requested group and product are kept, then grouped by order.
            // Id numbers the orders from 1.
            card.OrdensProducao = Etapas(filtro, dados)
                .Where(e => Agrupamento(filtro, e.Processo) == detalhe.IdAgrupamento
                    && DoProduto(e.Ordem.PosicaoProduto, detalhe.IdProduto, detalhe.IdGrade1, detalhe.IdGrade2, detalhe.IdGrade3, produtos))
                .GroupBy(e => e.Ordem).Select((g, i) =>
                {
                    DadosOrdemProducaoCLI ordem = g.Key;
                    List<DadosOrdemProducaoPedidoCLI> pedidos = ordem.ListaPedido ?? new List<DadosOrdemProducaoPedidoCLI>();
                    // The most recent valid stop of the order, or null when it has none.
                    DadosApontamentoOperacaoCLI parada = apontamentos.Where(a => a.ChaveOP == ordem.Chave && a.Acao == AcaoParada && a.Invalido == 0)
                        .OrderBy(a => a.DataHora).LastOrDefault();
                    (decimal programado, decimal processado, decimal perdas) = Totais(filtro, g);
                    // Clients start with the order's own client, followed by those of its sales
                    // orders, leaving out 0 and repeats. Operators are the users who recorded
                    // pointings on this order's steps in the group.
                    return new CardDetalhadoConteudoNET
                    {
                        Id = (uint)i + 1,
                        Chave = ordem.Chave.ToString(),
                        Programado = FormataQuantidade(programado),
                        Processado = FormataQuantidade(processado),
                        Perdas = FormataQuantidade(perdas),
                        DataEntrega = FormataData(Data(ordem.DataHoraEntrega)),
                        Clientes = pedidos.Select(p => p.PonteiroCliente).Prepend(ordem.PonteiroCliente).Where(c => c != 0).Distinct()
                            .Select(c => contas.FirstOrDefault(r => r.ID == c)?.Nome).ToList(),
                        Pedidos = pedidos.Select(p => p.PonteiroPedido.ToString()).Distinct().ToList(),
                        Operadores = g.SelectMany(e => e.Processo.ListaApontamento ?? new List<DadosOrdemProducaoProcessoApontamentoCLI>())
                            .Select(a => a.PonteiroUsuarioGravacao).Distinct().Select(u => usuarios.FirstOrDefault(r => r.Ponteiro == u)?.Apelido).ToList(),
                        Inicio = FormataData(Data(ordem.DataHoraInicio), "dd/MM/yyyy HH:mm"),
                        Conclusao = FormataData(Data(ordem.DataHoraConclusao), "dd/MM/yyyy HH:mm"),
                        MotivoParada = parada == null ? null : new CardDetalhadoMotivoParadaConteudoNET
                        {
                            Descricao = operacoes.FirstOrDefault(o => o.ID == parada.PonteiroOperacaoProducao)?.Descricao,
                            Data = FormataData(Data(parada.DataHora), "dd/MM/yyyy HH:mm")
                        },
                        // How many quality records of the order are in each evaluation situation.
                        AvaliacaoQualidade = qualidade.Where(q => q.ChaveOP == ordem.Chave).GroupBy(q => q.SituacaoAvaliacao).OrderBy(q => q.Key)
                            .Select(q => new CardDetalhadoAvaliacaoQualidadeConteudoNET { Id = q.Key, Quantidade = q.Count().ToString(), Qualidade = (TypeTipoQualidade)q.Key }).ToList()
                    };
                }).ToList();
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The saved filter's period (dd/MM/yyyy, empty when open), today and its totals.
        /// </summary>
        public void GetResumo(ref ResumoRetornoNET resumo)
        {
            // The summary uses the saved filter, like the detailed view.
            FiltroGeralCLI filtro = FiltroGravado();
            (DateTime inicio, DateTime fim) = Periodo(filtro);
            List<(DadosOrdemProducaoCLI Ordem, DadosOrdemProducaoProcessoCLI Processo)> etapas = Etapas(filtro, Le<DadosCLI>("ProgressoProducao"));
            (decimal programado, decimal processado, decimal perdas) = Totais(filtro, etapas);
            // In hour mode every amount in the text gets the h suffix.
            string unidade = filtro.ProgressoHoras ? " h" : "";

            // An open start or end is shown as an empty text. Open ends are recognised by the same
            // values Periodo returns for them.
            resumo.param_dmaInicial = inicio == DateTime.MinValue ? "" : FormataData(inicio);
            resumo.param_dmaFinal = fim == DateTime.MaxValue.Date ? "" : FormataData(fim);
            resumo.param_dmaAtual = FormataData(DateTime.Today);
            // Reads, for example, 12 ordens de produção, followed by the programmed, processed and
            // lost amounts, with the processed and lost percentages of the programmed amount.
            resumo.param_resumo = $"{etapas.Select(e => e.Ordem).Distinct().Count()} ordens de produção: programado {FormataQuantidade(programado)}{unidade}, "
                + $"processado {FormataQuantidade(processado)}{unidade} ({Percentual(processado, programado)}%), perdas {FormataQuantidade(perdas)}{unidade} ({Percentual(perdas, programado)}%)";
        }

        private void GravaFiltro(FiltroGeralCLI filtro)
        {
            GravaFiltro(JsonSerializer.Serialize(filtro, UtilJSON.GetOpcoesDeSerializacao()));
        }

        private FiltroGeralCLI FiltroGravado()
        {
            // The default is built from a new FiltroNET through ParaCLI, the same conversion
            // applied to a filter sent by the user.
            return LeFiltro<FiltroGeralCLI>() ?? ParaCLI(new FiltroNET());
        }

        /// <summary>
        /// The CLI enums are numbered as the Model's.
        /// </summary>
        private static FiltroGeralCLI ParaCLI(FiltroNET filtro)
        {
            // A filter without a product gives zero pointers, which DoProduto receives as the
            // saved product.
            FiltroProdutoNET produto = filtro.Produto ?? new FiltroProdutoNET();
            return new FiltroGeralCLI
            {
                Periodo = (ETipoPeriodo)filtro.Periodo,
                PeriodoInicial = filtro.PeriodoInicial,
                PeriodoFinal = filtro.PeriodoFinal,
                TipoVisao = (ETipoVisao)filtro.TipoVisao,
                SecoesProducao = filtro.SecoesProducao ?? new List<uint>(),
                Processos = filtro.Processos ?? new List<uint>(),
                Clientes = filtro.Clientes ?? new List<uint>(),
                NumeroPedido = filtro.NumeroPedido,
                Produto = new FiltroGeralProdutoCLI
                {
                    PonteiroProduto = produto.PonteiroProduto,
                    PonteiroItemGrade1 = produto.PonteiroItemGrade1,
                    PonteiroItemGrade2 = produto.PonteiroItemGrade2,
                    PonteiroItemGrade3 = produto.PonteiroItemGrade3
                },
                ProgressoHoras = filtro.ProgressoHoras,
                OperacoesEmProcessamento = filtro.OperacoesEmProcessamento,
                OrdensImpressasSemPrevisaoInicio = filtro.OrdensImpressasSemPrevisaoInicio,
                TipoItemAtendimento = (ETipoItemAtendimento)filtro.TipoItemAtendimento,
                InfExtra1 = filtro.InfExtra1,
                InfExtra2 = filtro.InfExtra2,
                InfExtra3 = filtro.InfExtra3,
                InfExtra4 = filtro.InfExtra4,
                InfExtra5 = filtro.InfExtra5
            };
        }

        /// <summary>
        /// The current week runs from Sunday to Saturday; a custom period is open on a side without
        /// a date.
        /// </summary>
        private static (DateTime Inicio, DateTime Fim) Periodo(FiltroGeralCLI filtro)
        {
            // For example, on a Wednesday (DayOfWeek 3) the week starts 3 days earlier, on Sunday,
            // and ends on Saturday.
            DateTime hoje = DateTime.Today;
            switch (filtro.Periodo)
            {
                case ETipoPeriodo.DTPSemanaAtual:
                    DateTime domingo = hoje.AddDays(-(int)hoje.DayOfWeek);
                    return (domingo, domingo.AddDays(6));
                case ETipoPeriodo.DTPMesAtual:
                    DateTime primeiro = new DateTime(hoje.Year, hoje.Month, 1);
                    return (primeiro, primeiro.AddMonths(1).AddDays(-1));
                // Every other period type, the custom one included, uses the filter's dates. A
                // missing date opens that side, and the end is then DateTime.MaxValue.Date.
                default:
                    return (DataFiltro(filtro.PeriodoInicial) ?? DateTime.MinValue, DataFiltro(filtro.PeriodoFinal) ?? DateTime.MaxValue.Date);
            }
        }

        /// <summary>
        /// The process steps in the filter: forecast to start in the period, or (when asked) in
        /// processing, or of a printed order with no forecast; of the sections, processes, clients,
        /// sales order, product, service item types and extra information chosen.
        /// </summary>
        private List<(DadosOrdemProducaoCLI Ordem, DadosOrdemProducaoProcessoCLI Processo)> Etapas(FiltroGeralCLI filtro, List<DadosCLI> dados)
        {
            (DateTime inicio, DateTime fim) = Periodo(filtro);
            // Orders are filtered first. An order passes the client filter when its own client or
            // the client of any of its sales orders is chosen. The order number is compared as
            // text with each PonteiroPedido after trimming.
            List<RegistroProduto> produtos = Le<RegistroProduto>("Produtos");
            FiltroGeralProdutoCLI produto = filtro.Produto ?? new FiltroGeralProdutoCLI();
            // Each non-empty extra field must appear, ignoring case, in the order's extra
            // information at the same position. An order with no entry at that position fails.
            string[] infExtra = { filtro.InfExtra1, filtro.InfExtra2, filtro.InfExtra3, filtro.InfExtra4, filtro.InfExtra5 };
            // An empty or null list lets every value through.
            bool escolhido(List<uint> lista, uint valor) => lista == null || lista.Count == 0 || lista.Contains(valor);

            // The service item type works as a bit mask, and 0 means every type. A step then
            // passes when any one of three holds: its forecast start falls in the period; or, when
            // asked, it has started but not concluded; or, when asked, its order was printed and
            // it has no forecast. Its section and process must also be chosen.
            return dados.SelectMany(d => d.ListaOrdemProducao ?? new List<DadosOrdemProducaoCLI>())
                .Where(o => (filtro.Clientes == null || filtro.Clientes.Count == 0 || filtro.Clientes.Contains(o.PonteiroCliente)
                        || (o.ListaPedido ?? new List<DadosOrdemProducaoPedidoCLI>()).Any(p => filtro.Clientes.Contains(p.PonteiroCliente)))
                    && (string.IsNullOrWhiteSpace(filtro.NumeroPedido)
                        || (o.ListaPedido ?? new List<DadosOrdemProducaoPedidoCLI>()).Any(p => p.PonteiroPedido.ToString() == filtro.NumeroPedido.Trim()))
                    && DoProduto(o.PosicaoProduto, produto.PonteiroProduto, produto.PonteiroItemGrade1, produto.PonteiroItemGrade2, produto.PonteiroItemGrade3, produtos)
                    && (filtro.TipoItemAtendimento == 0 || ((uint)filtro.TipoItemAtendimento & o.TipoItemAtendimento) != 0)
                    && Enumerable.Range(0, infExtra.Length).All(i => string.IsNullOrEmpty(infExtra[i])
                        || (o.ListaInfoExtra?.ElementAtOrDefault(i) ?? "").Contains(infExtra[i], StringComparison.OrdinalIgnoreCase)))
                .SelectMany(o => (o.ListaProcesso ?? new List<DadosOrdemProducaoProcessoCLI>()).Select(p => (Ordem: o, Processo: p)))
                .Where(e => (Data(e.Processo.DataHoraPrevisaoInicio)?.Date is DateTime previsao && previsao >= inicio && previsao <= fim
                        || filtro.OperacoesEmProcessamento && e.Processo.DataHoraInicio != 0 && e.Processo.DataHoraConclusao == 0
                        || filtro.OrdensImpressasSemPrevisaoInicio && e.Ordem.OrdemProducaoImpressa != 0 && e.Processo.DataHoraPrevisaoInicio == 0)
                    && escolhido(filtro.SecoesProducao, e.Processo.PonteiroSecao) && escolhido(filtro.Processos, e.Processo.PonteiroProcesso))
                .ToList();
        }

        /// <summary>
        /// Must agree with the key of the grouping table built in BuscaProgressoProducao and with
        /// the IdAgrupamento the detailed view receives.
        /// </summary>
        private static uint Agrupamento(FiltroGeralCLI filtro, DadosOrdemProducaoProcessoCLI processo)
        {
            return filtro.TipoVisao == ETipoVisao.DTVProcessos ? processo.PonteiroProcesso : processo.PonteiroSecao;
        }

        /// <summary>
        /// Programmed, processed and lost (the steps' pointings) quantities, or hours at the steps'
        /// standard time per unit (seconds) when ProgressoHoras.
        /// </summary>
        private static (decimal Programado, decimal Processado, decimal Perdas) Totais(FiltroGeralCLI filtro,
            IEnumerable<(DadosOrdemProducaoCLI Ordem, DadosOrdemProducaoProcessoCLI Processo)> etapas)
        {
            // In hour mode an amount becomes quantity × standard seconds per unit / 3600. For
            // example, 120 units at 30 seconds each give 1 hour. Losses are the sum of
            // QuantidadePerda over the step's pointings.
            decimal valor(long quantidade, DadosOrdemProducaoProcessoCLI processo) =>
                filtro.ProgressoHoras ? quantidade * (decimal)processo.V8TempoPadraoPorUnidade / 3600m : quantidade;
            return (etapas.Sum(e => valor(e.Processo.QuantidadeProgramada, e.Processo)),
                etapas.Sum(e => valor(e.Processo.QuantidadeProcessada, e.Processo)),
                etapas.Sum(e => valor((e.Processo.ListaApontamento ?? new List<DadosOrdemProducaoProcessoApontamentoCLI>()).Sum(a => a.QuantidadePerda), e.Processo)));
        }

        private static string Percentual(decimal parte, decimal total)
        {
            // A zero total gives 0. The culture is fixed to pt-BR, so 37.5 is written as 37,50 and
            // 1234.5 as 1.234,50.
            return (total == 0 ? 0 : parte * 100 / total).ToString("N2", CultureInfo.GetCultureInfo("pt-BR"));
        }
    }
}
