/*
 * Builds the orders card's summary and its paged list from the mined orders, and keeps the card's
 * settings in one saved filter, in the same way as the quotes card. Pedidos loads the whole table
 * and filters it in memory. The summary calls it for the period and for the period before to get
 * the comparison figures. Atrasado decides lateness in one place and serves both the late count
 * and each list row. TempoCiclo turns billing timestamps into day counts. Each writer of the saved
 * filter loads what is saved, changes only its own part and writes the whole filter back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.Json;
using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.Cards.Comercial;
using ELDETEC.Radar.API.Model.PedidoCard;
using WKBancoDados;
using WKLMineracaoDados.Pedido;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// The orders card over the mined orders (table Pedidos; DataHoraFaturamento is yyyy-MM-ddTHH:mm:ss,
    /// empty while not billed). The saved filter (a Pedido.Filtro) holds the card's filter, the detailed
    /// list's situation, order and page, and the chart settings.
    /// </summary>
    public class DominioPedido : DominioComercialBase
    {
        private static readonly JsonSerializerOptions OpcoesFiltro = UtilJSON.GetOpcoesDeSerializacao();

        public DominioPedido(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// Per situation the orders' value with its share (Valor: how many); totals, late orders, the
        /// average price, the billed share of the value and the average days from issue to billing,
        /// against the period before.
        /// </summary>
        public HttpStatusCode BuscaInformacoesCardPedidoGeral(ref Model.PedidoCard.FiltroGeral filtro, ref DadosGerais dados)
        {
            Filtro filtroDados = ParaFiltro(filtro);
            List<Dados> pedidos = Pedidos(filtroDados, false);
            List<Dados> anteriores = Pedidos(filtroDados, true);
            // This is the denominator of each situation's share. Orders whose status is none of
            // the five rows still add to it and to the totals, but to no row.
            decimal total = pedidos.Sum(p => p.ValorTotalPedido);

            // Unlike the quotes card, a row's value is the full value of the orders with that
            // status, and the count goes into Valor. Example: two Pendente orders of 50 and 150
            // give a value of 200 and a Valor of "2".
            dados.Pedidos = new[] { ESituacaoPedido.AAutorizar, ESituacaoPedido.EmAnalise, ESituacaoPedido.Bloqueado, ESituacaoPedido.Pendente, ESituacaoPedido.Atendido }
                .Select(situacao =>
                {
                    List<Dados> naSituacao = pedidos.Where(p => p.StatusPedido == (sbyte)situacao).ToList();
                    decimal valor = naSituacao.Sum(p => p.ValorTotalPedido);
                    return new Model.PedidoCard.Pedido(situacao, Formata(valor), Formata(Percentual(valor, total))) { Valor = naSituacao.Count.ToString() };
                }).ToList();
            dados.Totais = new Totais { Quantidade = pedidos.Count.ToString(), Valor = Formata(total) };
            // The empty check keeps an empty period at 0 instead of dividing by zero.
            dados.PrecoMedio = Formata(pedidos.Count == 0 ? 0 : total / pedidos.Count);
            dados.PrecoMedioAnterior = Formata(anteriores.Count == 0 ? 0 : anteriores.Sum(p => p.ValorTotalPedido) / anteriores.Count);
            // Conversion here is the billed value over the ordered value, for this period and for
            // the period before.
            dados.Conversao = Formata(Percentual(pedidos.Sum(p => p.ValorTotalFaturado), total));
            dados.ConversaoAnterior = Formata(Percentual(anteriores.Sum(p => p.ValorTotalFaturado), anteriores.Sum(p => p.ValorTotalPedido)));
            // TempoCiclo skips unbilled orders, so a period with no billed order shows 0.
            dados.TempoCiclo = TempoCiclo(pedidos);
            dados.TempoCicloAnterior = TempoCiclo(anteriores);
            // This counts both orders served late and open orders past their delivery date.
            dados.Atrasados = pedidos.Count(Atrasado).ToString();
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// One page of the orders of a situation (Todos: all), in the order asked (DataValidade: by
        /// delivery date); the situation, order and page are kept in the saved filter.
        /// </summary>
        public HttpStatusCode BuscaInformacoesCardPedidoDetalhado(ref FiltroDetalhado filtro, ref DadosDetalhados dados)
        {
            ESituacaoPedido situacao = filtro.Situacao;
            IEnumerable<Dados> pedidos = Pedidos(ParaFiltro(filtro), false).Where(p => situacao == ESituacaoPedido.Todos || p.StatusPedido == (sbyte)situacao);
            // Any other order, including an unset one, sorts by delivery date, earliest first.
            // Orders with no client sort first by name, because null keys come first.
            pedidos = filtro.Ordenacao switch
            {
                ETipoOrdenacao.DataEmissao => pedidos.OrderByDescending(p => p.DataEmissao),
                ETipoOrdenacao.MaiorValor => pedidos.OrderByDescending(p => p.ValorTotalPedido),
                ETipoOrdenacao.Nome => pedidos.OrderBy(p => p.Cliente?.Nome),
                ETipoOrdenacao.NumeroMovimento => pedidos.OrderBy(p => p.CodigoPedido),
                _ => pedidos.OrderBy(p => p.DataEntrega)
            };
            // The list is sorted before paging, so the order holds across pages. Each row's late
            // flag and its text both come from Atrasado, so they match the summary's late count.
            dados.Conteudo = Pagina(pedidos.ToList(), filtro.NumPagina, filtro.QtdItens, out DadosConsultaPaginacao paginacao).Select(p => new Model.PedidoCard.Conteudo
            {
                Titulo = p.Cliente?.Nome,
                Status = (Atrasado(p) ? Model.PedidoCard.Conteudo.EPedidoSituacao.Atrasado : Model.PedidoCard.Conteudo.EPedidoSituacao.Avencer).ToString(),
                StatusDescricao = (Atrasado(p) ? "Atrasado, entrega em " : "Entrega em ") + FormataData(p.DataEntrega),
                Valor = Formata(p.ValorTotalPedido),
                Descricao1 = "Pedido " + p.CodigoPedido,
                Descricao2 = "Emissão " + FormataData(p.DataEmissao),
                Origem = p.ChavePedido.ToString()
            }).ToList();
            dados.Paginacao = paginacao;

            // When nothing is saved, a default filter is built. Only the situation, order and page
            // change; the saved card filter stays as it was.
            Filtro salvo = LeFiltro<Filtro>(OpcoesFiltro) ?? ParaFiltro(new Model.PedidoCard.FiltroGeral());
            salvo.TipoSituacao = (sbyte)situacao;
            salvo.Ordenacao = (uint)filtro.Ordenacao;
            // The values are clamped before the cast so a negative number cannot wrap: a NumPagina
            // of 0 is saved as 1 and a QtdItens of -1 as 0.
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
            // When nothing is saved, PreencheCodigos returns at once and the codes stay as they
            // were sent.
            PreencheCodigos(salvo, filtro.CodigosFiltro);
            return HttpStatusCode.OK;
        }

        public HttpStatusCode BuscaFiltroDetalhado(ref FiltroDetalhadoRetorno filtro)
        {
            Filtro salvo = LeFiltro<Filtro>(OpcoesFiltro);
            if (salvo != null)
            {
                DeFiltro(salvo, filtro);
                // Unlike the quotes card, a saved situation of 0 is not restored and the caller's
                // situation stands. The same holds for a zero order or a zero page size.
                if (salvo.TipoSituacao != 0)
                    filtro.Situacao = (ESituacaoPedido)(byte)salvo.TipoSituacao;
                if (salvo.Ordenacao != 0)
                    filtro.Ordenacao = (ETipoOrdenacao)salvo.Ordenacao;
                if (salvo.Paginacao != null && salvo.Paginacao.QtdItens != 0)
                    (filtro.NumPagina, filtro.QtdItens) = ((int)salvo.Paginacao.NumPagina, (int)salvo.Paginacao.QtdItens);
            }
            PreencheCodigos(salvo, filtro.CodigosFiltro);
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The ERP's order screen, opened from the card.
        /// </summary>
        public HttpStatusCode BuscaInformacoesAcessoTelaMovimento(ref DadosAcessoTela dadosAcessoTela)
        {
            _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().PreencheAcessoTela(ref dadosAcessoTela, 71032, "FTLPED", TypeMenu.Radar, 8); // Comercial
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
        public void GravaFiltroSimplificado(Model.PedidoCard.FiltroGeral filtro)
        {
            // When nothing is saved, the list and chart settings keep the values a new Filtro
            // starts with.
            Filtro novo = ParaFiltro(filtro);
            Filtro salvo = LeFiltro<Filtro>(OpcoesFiltro);
            if (salvo != null)
                (novo.TipoSituacao, novo.Ordenacao, novo.Paginacao, novo.ExibirGrafico, novo.TipoGrafico) =
                    (salvo.TipoSituacao, salvo.Ordenacao, salvo.Paginacao, salvo.ExibirGrafico, salvo.TipoGrafico);
            GravaFiltro(JsonSerializer.Serialize(novo, OpcoesFiltro));
        }

        public void SetConfigurarGrafico(GraficoConfiguracao grafico)
        {
            // This starts from a default filter when none is saved and changes only the chart
            // fields. The two chart-type enums are converted by their underlying number.
            Filtro salvo = LeFiltro<Filtro>(OpcoesFiltro) ?? ParaFiltro(new Model.PedidoCard.FiltroGeral());
            salvo.ExibirGrafico = grafico.exibirGrafico;
            salvo.TipoGrafico = (WKLMineracaoDados.ETipoGrafico)grafico.tipoGrafico;
            GravaFiltro(JsonSerializer.Serialize(salvo, OpcoesFiltro));
        }

        /// <summary>
        /// The orders issued in the filter's period (or the period before) that pass the filter.
        /// </summary>
        private List<Dados> Pedidos(Filtro filtro, bool anterior)
        {
            (DateTime Inicio, DateTime Fim) periodo = Periodo(filtro.Periodo, anterior);
            // An order is kept only if its issue date is in the period, it passes the people and
            // client checks and it passes the service and product checks.
            return Le<Dados>("Pedidos").Where(p => NoPeriodo(p.DataEmissao, periodo) && Atende(filtro, p.ListaRepresentante, p.ListaVendedor, p.Cliente)
                && AtendeItens(filtro.Servicos, filtro.Produtos, p.ListaItem)).ToList();
        }

        /// <summary>
        /// Served late, or not served and past its delivery date.
        /// </summary>
        private static bool Atrasado(Dados pedido)
        {
            // Example: an order due yesterday with status Pendente is late. An order with status
            // Atendido is late only if AtendidoComAtraso is set. An order due today is not late.
            return pedido.AtendidoComAtraso || (pedido.StatusPedido != (sbyte)ESituacaoPedido.Atendido && pedido.DataEntrega < BancoDados.DataParaUInt32(DateTime.Today));
        }

        /// <summary>
        /// The average days from issue to billing of the billed orders.
        /// </summary>
        private static int TempoCiclo(List<Dados> pedidos)
        {
            // Only orders with a billing timestamp count. The date part of that timestamp minus
            // the issue date gives whole days, and a non-empty value that does not parse throws.
            List<int> dias = pedidos.Where(p => !string.IsNullOrEmpty(p.DataHoraFaturamento))
                .Select(p => (DateTime.Parse(p.DataHoraFaturamento, CultureInfo.InvariantCulture).Date - BancoDados.UInt32ParaData(p.DataEmissao)).Days).ToList();
            // Math.Round rounds halves to even: days 2 and 3 average 2.5 and give 2, while days 3
            // and 4 give 4.
            return dias.Count == 0 ? 0 : (int)Math.Round(dias.Average());
        }

        private static Filtro ParaFiltro(Model.PedidoCard.FiltroGeral filtro)
        {
            // The card's own fields are set first, then ParaFiltroBase fills the shared fields on
            // the same object.
            Filtro filtroDados = new Filtro { Servicos = filtro.Servicos, Produtos = ParaProdutos(filtro.Produtos) };
            ParaFiltroBase(filtro, filtroDados);
            return filtroDados;
        }

        private static void DeFiltro(Filtro salvo, Model.PedidoCard.FiltroGeral filtro)
        {
            DeFiltroBase(salvo, filtro);
            // Services saved as null come back as an empty list.
            filtro.Servicos = salvo.Servicos ?? new List<uint>();
            filtro.Produtos = DeProdutos(salvo.Produtos);
        }

        private void PreencheCodigos(Filtro salvo, Model.PedidoCard.CodigosFiltro codigos)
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
