/*
 * Builds the quotes card's summary and its paged list from the mined quotes, and keeps all of the
 * card's settings in one saved filter. Every read goes through Orcamentos, which loads the whole
 * table and filters it in memory. The summary calls Orcamentos twice, once for the period and once
 * for the period before, to get the comparison figures. Each writer of the saved filter loads what
 * is saved, changes only its own part (the card filter, the list's situation, order and page, or
 * the chart) and writes the whole filter back with the shared OpcoesFiltro.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.Json;
using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.CardOrcamento;
using ELDETEC.Radar.API.Model.Cards.Comercial;
using WKBancoDados;
using WKLMineracaoDados.Orcamento;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// The quotes card over the mined quotes (table Orcamentos). The saved filter (an Orcamento.Filtro)
    /// holds the card's filter, the detailed list's situation, order and page, and the chart settings.
    /// </summary>
    public class DominioOrcamento : DominioComercialBase
    {
        private static readonly JsonSerializerOptions OpcoesFiltro = UtilJSON.GetOpcoesDeSerializacao();

        public DominioOrcamento(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// Per situation the quotes (Status) and the value in it (a quote's value may be split among
        /// situations item by item) with its share; totals, pending quotes past their validity, the
        /// average price and the approved share of the value, against the period before.
        /// </summary>
        public HttpStatusCode BuscaInformacoesCardOrcamentoGeral(ref Model.CardOrcamento.FiltroGeral filtro, ref DadosGeral dados)
        {
            Filtro filtroDados = ParaFiltro(filtro);
            List<Dados> orcamentos = Orcamentos(filtroDados, false);
            List<Dados> anteriores = Orcamentos(filtroDados, true);
            // This is the sum of every quote's full value and is the denominator of each
            // situation's share. Quotes whose status is in none of the four rows still add to it.
            decimal total = orcamentos.Sum(o => o.ValorTotal);
            // Today is put in the same number form as the stored dates, so DataValidade can be
            // compared with it directly.
            uint hoje = BancoDados.DataParaUInt32(DateTime.Today);

            // A row's count goes by each quote's Status, but its value goes by the split amounts,
            // so one quote can add value to several rows. Example: a quote of 100 with Status
            // Aprovado, 60 approved and 40 pending, is counted once under Aprovado but adds 60
            // there and 40 to Pendente.
            dados.Itens = new[] { ESituacaoOrcamento.Pendente, ESituacaoOrcamento.Descartado, ESituacaoOrcamento.Reprovado, ESituacaoOrcamento.Aprovado }
                .Select(situacao =>
                {
                    decimal valor = orcamentos.Sum(o => ValorNaSituacao(o, situacao));
                    return new Item(situacao, orcamentos.Count(o => o.Status == (sbyte)situacao).ToString(), Formata(Percentual(valor, total))) { Valor = Formata(valor) };
                }).ToList();
            dados.Totais = new Totais { Quantidade = orcamentos.Count.ToString(), Valor = Formata(total) };
            // Only validity dates before today count as expired, so a pending quote that is valid
            // until today is not counted yet.
            dados.Expirados = orcamentos.Count(o => o.Status == (sbyte)ESituacaoOrcamento.Pendente && o.DataValidade < hoje).ToString();
            // PrecoMedio returns 0 for an empty period instead of dividing by zero.
            dados.PrecoMedio = Formata(PrecoMedio(orcamentos));
            dados.PrecoMedioAnterior = Formata(PrecoMedio(anteriores));
            dados.Conversao = Formata(Conversao(orcamentos));
            dados.ConversaoAnterior = Formata(Conversao(anteriores));
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// One page of the quotes of a situation, in the order asked; the situation, order and page are
        /// kept in the saved filter.
        /// </summary>
        public HttpStatusCode BuscaInformacoesCardOrcamentoDetalhado(ref FiltroDetalhado filtro, ref DadosDetalhado dados)
        {
            ESituacaoOrcamento situacao = filtro.Situacao;
            uint hoje = BancoDados.DataParaUInt32(DateTime.Today);
            // The query uses the filter sent with the request, not the saved one.
            IEnumerable<Dados> orcamentos = Orcamentos(ParaFiltro(filtro), false).Where(o => o.Status == (sbyte)situacao);
            // Dates and values sort descending, names and numbers ascending. Any other order,
            // including an unset one, sorts by validity date, earliest first.
            orcamentos = filtro.Ordenacao switch
            {
                ETipoOrdenacao.DataEmissao => orcamentos.OrderByDescending(o => o.DataEmissao),
                ETipoOrdenacao.MaiorValor => orcamentos.OrderByDescending(o => o.ValorTotal),
                ETipoOrdenacao.Nome => orcamentos.OrderBy(o => o.Cliente?.Nome),
                ETipoOrdenacao.NumeroMovimento => orcamentos.OrderBy(o => o.CodigoOrcamento),
                _ => orcamentos.OrderBy(o => o.DataValidade)
            };
            // The whole list is sorted before Pagina cuts the page, so the order holds across
            // pages. A quote due today shows as Avencer, which matches the expired count.
            dados.Conteudo = Pagina(orcamentos.ToList(), filtro.NumPagina, filtro.QtdItens, out DadosConsultaPaginacao paginacao).Select(o => new Model.CardOrcamento.Conteudo
            {
                Titulo = o.Cliente?.Nome,
                Status = o.DataValidade < hoje ? "Vencido" : "Avencer",
                StatusDescricao = (o.DataValidade < hoje ? "Venceu em " : "Vence em ") + FormataData(o.DataValidade),
                Situacao = situacao.ToString(),
                Valor = Formata(o.ValorTotal),
                Descricao1 = "Orçamento " + o.CodigoOrcamento,
                Descricao2 = "Emissão " + FormataData(o.DataEmissao),
                Origem = o.ChaveOrcamento.ToString()
            }).ToList();
            dados.Paginacao = paginacao;

            // When nothing is saved, a default filter is built so the list settings can still be
            // stored. Only the situation, order and page change; the saved card filter stays as it
            // was.
            Filtro salvo = LeFiltro<Filtro>(OpcoesFiltro) ?? ParaFiltro(new Model.CardOrcamento.FiltroGeral());
            salvo.SituacaoOrcamento = (byte)situacao;
            salvo.Ordenacao = (uint)filtro.Ordenacao;
            // The values are clamped before the cast so a negative number cannot wrap: a NumPagina
            // of -2 is saved as 1 and a QtdItens of -5 as 0.
            salvo.Paginacao = new WKLMineracaoDados.Paginacao.DadosFiltroPaginacao { NumPagina = (uint)Math.Max(filtro.NumPagina, 1), QtdItens = (uint)Math.Max(filtro.QtdItens, 0) };
            GravaFiltro(JsonSerializer.Serialize(salvo, OpcoesFiltro));
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The saved filter with the codes of what it names (the default filter when none was saved).
        /// </summary>
        public HttpStatusCode BuscaFiltroSimplificado(ref FiltroGeralRetorno filtro)
        {
            Filtro salvo = LeFiltro<Filtro>(OpcoesFiltro);
            if (salvo != null)
                DeFiltro(salvo, filtro);
            // This runs even when nothing is saved; PreencheCodigos then returns at once and
            // leaves the codes as the caller sent them.
            PreencheCodigos(salvo, filtro.CodigosFiltro);
            return HttpStatusCode.OK;
        }

        public HttpStatusCode BuscaFiltroDetalhado(ref FiltroDetalhadoRetorno filtro)
        {
            Filtro salvo = LeFiltro<Filtro>(OpcoesFiltro);
            if (salvo != null)
            {
                DeFiltro(salvo, filtro);
                // The situation is always restored, even when it is 0. Order and page are restored
                // only when set, so a zero order or zero page size keeps the caller's values.
                filtro.Situacao = (ESituacaoOrcamento)salvo.SituacaoOrcamento;
                if (salvo.Ordenacao != 0)
                    filtro.Ordenacao = (ETipoOrdenacao)salvo.Ordenacao;
                if (salvo.Paginacao != null && salvo.Paginacao.QtdItens != 0)
                    (filtro.NumPagina, filtro.QtdItens) = ((int)salvo.Paginacao.NumPagina, (int)salvo.Paginacao.QtdItens);
            }
            PreencheCodigos(salvo, filtro.CodigosFiltro);
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The ERP's quote screen, opened from the card.
        /// </summary>
        public HttpStatusCode BuscaInformacoesAcessoTelaMovimento(ref DadosAcessoTela dadosAcessoTela)
        {
            _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().PreencheAcessoTela(ref dadosAcessoTela, 71031, "FTLORC", TypeMenu.Radar, 8); // Comercial
            return HttpStatusCode.OK;
        }

        public GraficoConfiguracao GetConfigurarGrafico()
        {
            Filtro salvo = LeFiltro<Filtro>(OpcoesFiltro);
            return salvo == null ? new GraficoConfiguracao()
                : new GraficoConfiguracao { exibirGrafico = salvo.ExibirGrafico, tipoGrafico = (GraficoConfiguracao.ETipoGrafico)salvo.TipoGrafico };
        }

        /// <summary>
        /// Saves the card's filter, keeping the detailed list's settings and the chart's.
        /// </summary>
        public void GravaFiltroSimplificado(Model.CardOrcamento.FiltroGeral filtro)
        {
            // When nothing is saved, the list and chart settings keep the values a new Filtro
            // starts with.
            Filtro novo = ParaFiltro(filtro);
            Filtro salvo = LeFiltro<Filtro>(OpcoesFiltro);
            if (salvo != null)
                (novo.SituacaoOrcamento, novo.Ordenacao, novo.Paginacao, novo.ExibirGrafico, novo.TipoGrafico) =
                    (salvo.SituacaoOrcamento, salvo.Ordenacao, salvo.Paginacao, salvo.ExibirGrafico, salvo.TipoGrafico);
            GravaFiltro(JsonSerializer.Serialize(novo, OpcoesFiltro));
        }

        public void SetConfigurarGrafico(GraficoConfiguracao grafico)
        {
            // This starts from a default filter when none is saved and changes only the chart
            // fields. The two chart-type enums are converted by their underlying number.
            Filtro salvo = LeFiltro<Filtro>(OpcoesFiltro) ?? ParaFiltro(new Model.CardOrcamento.FiltroGeral());
            salvo.ExibirGrafico = grafico.exibirGrafico;
            salvo.TipoGrafico = (WKLMineracaoDados.ETipoGrafico)grafico.tipoGrafico;
            GravaFiltro(JsonSerializer.Serialize(salvo, OpcoesFiltro));
        }

        /// <summary>
        /// The quotes issued in the filter's period (or the period before) that pass the filter.
        /// </summary>
        private List<Dados> Orcamentos(Filtro filtro, bool anterior)
        {
            (DateTime Inicio, DateTime Fim) periodo = Periodo(filtro.Periodo, anterior);
            // A quote is kept only if its issue date is in the period, it passes the people and
            // client checks and it passes the service and product checks.
            return Le<Dados>("Orcamentos").Where(o => NoPeriodo(o.DataEmissao, periodo) && Atende(filtro, o.ListaRepresentante, o.ListaVendedor, o.Cliente)
                && AtendeItens(filtro.Servicos, filtro.Produtos, o.ListaItem)).ToList();
        }

        private static decimal ValorNaSituacao(Dados orcamento, ESituacaoOrcamento situacao)
        {
            // Any situation without its own branch, Pendente included, gets the pending value.
            return situacao switch
            {
                ESituacaoOrcamento.Aprovado => orcamento.ValorTotalAprovado,
                ESituacaoOrcamento.Reprovado => orcamento.ValorTotalReprovado,
                ESituacaoOrcamento.Descartado => orcamento.ValorTotalDescartado,
                _ => orcamento.ValorTotalPendente
            };
        }

        private static decimal PrecoMedio(List<Dados> orcamentos)
        {
            // Example: quotes of 100, 200 and 300 give an average of 200.
            return orcamentos.Count == 0 ? 0 : orcamentos.Sum(o => o.ValorTotal) / orcamentos.Count;
        }

        private static decimal Conversao(List<Dados> orcamentos)
        {
            return Percentual(orcamentos.Sum(o => o.ValorTotalAprovado), orcamentos.Sum(o => o.ValorTotal));
        }

        private static Filtro ParaFiltro(Model.CardOrcamento.FiltroGeral filtro)
        {
            // The card's own fields are set first, then ParaFiltroBase fills the shared fields on
            // the same object.
            Filtro filtroDados = new Filtro { Servicos = filtro.Servicos, Produtos = ParaProdutos(filtro.Produtos) };
            ParaFiltroBase(filtro, filtroDados);
            return filtroDados;
        }

        private static void DeFiltro(Filtro salvo, Model.CardOrcamento.FiltroGeral filtro)
        {
            DeFiltroBase(salvo, filtro);
            // Services saved as null come back as an empty list.
            filtro.Servicos = salvo.Servicos ?? new List<uint>();
            filtro.Produtos = DeProdutos(salvo.Produtos);
        }

        private void PreencheCodigos(Filtro salvo, Model.CardOrcamento.CodigosFiltro codigos)
        {
            if (salvo == null)
                return;
            // The cast picks the base overload for the shared codes; without it the call would
            // resolve to this same method and recurse.
            PreencheCodigos((WKLMineracaoDados.FiltroBase)salvo, codigos);
            // Service ids are looked up in table Servicos and returned as their codes.
            codigos.CodigoServico = Codigos<RegistroServico>("Servicos", salvo.Servicos, s => s.ID, s => s.Codigo);
            codigos.CodigoProduto = CodigosProdutos(salvo.Produtos);
        }
    }
}
