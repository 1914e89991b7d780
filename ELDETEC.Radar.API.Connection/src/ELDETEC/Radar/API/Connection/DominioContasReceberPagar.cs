/*
 * Builds the receivables and payables cards. Both card methods call BuscaTitulos, which checks and
 * saves the filter, reads every mined ContasRecPag record and keeps the titles of one side that
 * pass the period, situation, nature and account tests. It then totals them and returns one page
 * in the chosen order, which each card method maps to its own row type. The numeric option
 * constants are the values the filter carries and the BuscaInformacoesFiltro methods offer the
 * screen, so the two must change together. BuscaFiltroContasReceberPagar reads back the filter
 * BuscaTitulos saved under the same card name, or builds a default one.
 */
using API.FT;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model;
using WKBancoDados;
using WKLMineracaoDados.ContasRecPag;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Receivables and payables cards over table ContasRecPag (the mined ContasRecPag.Dados lists).
    /// </summary>
    public class DominioContasReceberPagar : DominioFinanceiroBase
    {
        // Situacao, Natureza, TipoData and Ordenacao options.
        private const uint SituacaoTodos = 1, SituacaoEmAberto = 2, SituacaoVencidos = 3, SituacaoBaixados = 4;
        /// <summary>
        /// Natureza options; NaturezaTodas and any value not listed apply no test.
        /// </summary>
        private const uint NaturezaTodas = 1, NaturezaReal = 2, NaturezaPrevisao = 3;
        /// <summary>
        /// TipoData options; DataVencimento is also what Data returns for any value not listed.
        /// </summary>
        private const uint DataEmissao = 1, DataVencimento = 2, DataBaixa = 3, DataVencimentoOriginal = 4, DataEntradaSaida = 5;
        /// <summary>
        /// Ordenacao options; any value not listed sorts by date ascending, as OrdemData does.
        /// </summary>
        private const int OrdemData = 1, OrdemDataDecrescente = 2, OrdemMaiorValor = 3, OrdemMenorValor = 4, OrdemNome = 5;

        public DominioContasReceberPagar(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }

        public HttpStatusCode BuscaInformacoesCardContasReceber(ref DadosCardFiltroContasReceberPagar filtro, ref DadosCardReceber receber)
        {
            // Totals and pagination are written onto receber through its totals base type; only
            // the rows are set here.
            HttpStatusCode status = BuscaTitulos(filtro, receber, out List<DadosTitulo> pagina);
            // Copied to a local because a ref parameter cannot be used inside the lambda below.
            uint tipoData = filtro.TipoData;
            // The date shown is the one the filter compares by, so this column follows TipoData.
            receber.Dados = pagina.Select(t => new DadosCardContasReceber
            {
                Valor = FormataValor(t.Valor),
                DataDoTitulo = FormataData(BancoDados.UInt32ParaData(Data(t, tipoData))),
                Vencido = Vencido(t),
                Origem = t.Dmc.ToString(),
                Previsao = t.Previsao != 0,
                Sacado = t.NomeSacadoCedente,
                Recebido = t.Baixado != 0,
                RecebidoNoPrazo = t.Baixado != 0 && t.PagoEmAtraso == 0
            }).ToList();
            // On BadRequest the page is empty, so Dados becomes an empty list while the status is
            // passed on.
            return status;
        }

        public HttpStatusCode BuscaInformacoesCardContasPagar(ref DadosCardFiltroContasReceberPagar filtro, ref DadosCardPagar pagar)
        {
            HttpStatusCode status = BuscaTitulos(filtro, pagar, out List<DadosTitulo> pagina);
            uint tipoData = filtro.TipoData;
            // Same mapping as the receivables card, with Cedente and Pago in place of Sacado and
            // Recebido.
            pagar.Dados = pagina.Select(t => new DadosCardContasPagar
            {
                Valor = FormataValor(t.Valor),
                DataDoTitulo = FormataData(BancoDados.UInt32ParaData(Data(t, tipoData))),
                Vencido = Vencido(t),
                Origem = t.Dmc.ToString(),
                Previsao = t.Previsao != 0,
                Cedente = t.NomeSacadoCedente,
                Pago = t.Baixado != 0,
                PagoNoPrazo = t.Baixado != 0 && t.PagoEmAtraso == 0
            }).ToList();
            return status;
        }

        /// <summary>
        /// The titles of the filter's type whose TipoData date falls in the period (a missing bound is
        /// open, EhHoje makes it today), of the chosen situation, nature and sacado/cedente accounts: the
        /// totals over all of them and the page asked for in the chosen order.
        /// </summary>
        private HttpStatusCode BuscaTitulos(DadosCardFiltroContasReceberPagar filtro, DadosCardReceberPagarTotais card, out List<DadosTitulo> pagina)
        {
            // Assigned first so that the out parameter is set on the BadRequest path too.
            pagina = new List<DadosTitulo>();
            // A bound that LePeriodo cannot read stops the call before the filter is saved or any
            // title is read.
            if (!LePeriodo(filtro.PeriodoInicial, out DateTime? inicio) || !LePeriodo(filtro.PeriodoFinal, out DateTime? fim))
                return HttpStatusCode.BadRequest;
            // The bounds are written back normalized, so the saved filter and the caller hold the
            // same text.
            filtro.PeriodoInicial = FormataPeriodo(inicio);
            filtro.PeriodoFinal = FormataPeriodo(fim);
            // Saved under ContasPagar or ContasReceber, the name BuscaFiltroContasReceberPagar
            // reads back.
            GravaFiltro(NomeCard(filtro.TipoTitulo), filtro);

            // A missing start becomes 0 and a missing end becomes uint.MaxValue, so an open side
            // lets every date through. The EhHoje flags take precedence over any typed date.
            uint de = filtro.EhHojePeriodoInicial ? BancoDados.DataParaUInt32(DateTime.Today) : inicio.HasValue ? BancoDados.DataParaUInt32(inicio.Value) : 0;
            uint ate = filtro.EhHojePeriodoFinal ? BancoDados.DataParaUInt32(DateTime.Today) : fim.HasValue ? BancoDados.DataParaUInt32(fim.Value) : uint.MaxValue;
            // ePagar takes each record's ListaPagar and any other type takes ListaReceber; null
            // lists add nothing. Situation 2 keeps titles not settled, 3 keeps overdue ones per
            // Vencido, 4 keeps settled ones, and any other value keeps all. Nature 2 keeps real
            // titles (Previsao 0) and 3 keeps forecasts. A null or empty Contas list keeps every
            // sacado or cedente.
            List<DadosTitulo> titulos = Le<Dados>("ContasRecPag")
                .SelectMany(d => (filtro.TipoTitulo == ETipoTitulo.ePagar ? d.ListaPagar : d.ListaReceber) ?? new List<DadosTitulo>())
                .Where(t => Data(t, filtro.TipoData) >= de && Data(t, filtro.TipoData) <= ate
                    && (filtro.Situacao == SituacaoEmAberto ? t.Baixado == 0 : filtro.Situacao == SituacaoVencidos ? Vencido(t) : filtro.Situacao == SituacaoBaixados ? t.Baixado != 0 : true)
                    && (filtro.Natureza == NaturezaReal ? t.Previsao == 0 : filtro.Natureza == NaturezaPrevisao ? t.Previsao != 0 : true)
                    && (filtro.Contas == null || filtro.Contas.Count == 0 || filtro.Contas.Contains(t.PonteiroEmpresaCFRT)))
                .ToList();

            // Totals cover all filtered titles, not just the page. Example: an open title of 1000
            // with 400 already settled adds 600 to ValorEmAberto (and to ValorVencidos when its
            // due date has passed) and 400 to ValorRecebidosPagos.
            card.ValorVencidos = FormataValor(titulos.Where(Vencido).Sum(Aberto));
            card.ValorEmAberto = FormataValor(titulos.Sum(Aberto));
            card.ValorRecebidosPagos = FormataValor(titulos.Sum(t => t.ValorBaixado));

            // OrderBy and OrderByDescending are stable, so titles that tie keep the order they
            // were read in.
            switch (filtro.Ordenacao)
            {
                case OrdemDataDecrescente: titulos = titulos.OrderByDescending(t => Data(t, filtro.TipoData)).ToList(); break;
                case OrdemMaiorValor: titulos = titulos.OrderByDescending(t => t.Valor).ToList(); break;
                case OrdemMenorValor: titulos = titulos.OrderBy(t => t.Valor).ToList(); break;
                case OrdemNome: titulos = titulos.OrderBy(t => t.NomeSacadoCedente).ToList(); break;
                default: titulos = titulos.OrderBy(t => Data(t, filtro.TipoData)).ToList(); break;
            }
            card.Paginacao = new DadosConsultaPaginacao();
            // Page size and page number follow the rules of DominioConsultas.Pagina: 15 rows when
            // not positive, and page 1 for page 0.
            pagina = DominioConsultas.Pagina(titulos, filtro.NumPagina, filtro.QtdItens, card.Paginacao);
            return HttpStatusCode.OK;
        }

        private static string NomeCard(ETipoTitulo tipoTitulo)
        {
            return tipoTitulo == ETipoTitulo.ePagar ? "ContasPagar" : "ContasReceber";
        }

        /// <summary>
        /// Turns the TipoData option into the matching date field, kept as the uint date form that
        /// the period bounds use.
        /// </summary>
        private static uint Data(DadosTitulo titulo, uint tipoData)
        {
            switch (tipoData)
            {
                case DataEmissao: return titulo.DataEmissao;
                case DataBaixa: return titulo.DataPagamentoEm;
                case DataVencimentoOriginal: return titulo.DataVencimentoOriginal;
                case DataEntradaSaida: return titulo.DataEntradaSaida;
                default: return titulo.DataVencimento;
            }
        }

        private static long Aberto(DadosTitulo titulo)
        {
            // A settled title counts nothing open, whatever ValorBaixado holds. Example: Valor
            // 1000 and ValorBaixado 400, not settled, leave 600 open.
            return titulo.Baixado != 0 ? 0 : titulo.Valor - titulo.ValorBaixado;
        }

        private static bool Vencido(DadosTitulo titulo)
        {
            // Overdue is judged by DataVencimento whatever TipoData is, and only for titles with
            // something still open, comparing the uint date forms.
            return Aberto(titulo) > 0 && titulo.DataVencimento < BancoDados.DataParaUInt32(DateTime.Today);
        }

        /// <summary>
        /// The filter last used on the card, or this month's titles by due date.
        /// </summary>
        public void BuscaFiltroContasReceberPagar(ETipoTitulo tipoTitulo, ref DadosCardFiltroContasReceberPagar filtro)
        {
            DadosCardFiltroContasReceberPagar gravado = LeFiltro<DadosCardFiltroContasReceberPagar>(NomeCard(tipoTitulo));
            if (gravado != null)
            {
                filtro = gravado;
                // A saved "today" flag moves that bound to the current day on every read, so it
                // never stays stuck on the day it was saved.
                if (filtro.EhHojePeriodoInicial)
                    filtro.PeriodoInicial = FormataPeriodo(DateTime.Today);
                if (filtro.EhHojePeriodoFinal)
                    filtro.PeriodoFinal = FormataPeriodo(DateTime.Today);
                return;
            }
            // The default runs from day 1 to the last day of the current month (DaysInMonth gives
            // 28 to 31), by due date, with every situation and nature, in date order and with no
            // accounts chosen.
            DateTime hoje = DateTime.Today;
            filtro.PeriodoInicial = FormataPeriodo(new DateTime(hoje.Year, hoje.Month, 1));
            filtro.PeriodoFinal = FormataPeriodo(new DateTime(hoje.Year, hoje.Month, DateTime.DaysInMonth(hoje.Year, hoje.Month)));
            filtro.TipoTitulo = tipoTitulo;
            filtro.TipoData = DataVencimento;
            filtro.Situacao = SituacaoTodos;
            filtro.Natureza = NaturezaTodas;
            filtro.Ordenacao = OrdemData;
            filtro.Contas = new List<uint>();
        }

        public void BuscaInformacoesFiltroSituacao(ETipoTitulo tipoTitulo, ref List<DadosCardItemFiltroContasReceberPagar> lista)
        {
            lista.Add(new DadosCardItemFiltroContasReceberPagar("Todos", (int)SituacaoTodos));
            lista.Add(new DadosCardItemFiltroContasReceberPagar("Em aberto", (int)SituacaoEmAberto));
            lista.Add(new DadosCardItemFiltroContasReceberPagar("Vencidos", (int)SituacaoVencidos));
            // The value stays SituacaoBaixados for both sides; only the label changes with the
            // title type.
            lista.Add(new DadosCardItemFiltroContasReceberPagar(tipoTitulo == ETipoTitulo.ePagar ? "Pagos" : "Recebidos", (int)SituacaoBaixados));
        }

        public void BuscaInformacoesFiltroNatureza(ref List<DadosCardItemFiltroContasReceberPagar> lista)
        {
            lista.Add(new DadosCardItemFiltroContasReceberPagar("Todas", (int)NaturezaTodas));
            lista.Add(new DadosCardItemFiltroContasReceberPagar("Real", (int)NaturezaReal));
            lista.Add(new DadosCardItemFiltroContasReceberPagar("Previsão", (int)NaturezaPrevisao));
        }

        public void BuscaInformacoesFiltroTipoData(ETipoTitulo tipoTitulo, ref List<DadosCardItemFiltroContasReceberPagar> lista)
        {
            // Payables label the settlement and entry dates Pagamento and Entrada; receivables
            // label them Recebimento and Saída.
            bool pagar = tipoTitulo == ETipoTitulo.ePagar;
            lista.Add(new DadosCardItemFiltroContasReceberPagar("Emissão", (int)DataEmissao));
            lista.Add(new DadosCardItemFiltroContasReceberPagar("Vencimento", (int)DataVencimento));
            lista.Add(new DadosCardItemFiltroContasReceberPagar(pagar ? "Pagamento" : "Recebimento", (int)DataBaixa));
            lista.Add(new DadosCardItemFiltroContasReceberPagar("Vencimento original", (int)DataVencimentoOriginal));
            lista.Add(new DadosCardItemFiltroContasReceberPagar(pagar ? "Entrada" : "Saída", (int)DataEntradaSaida));
        }

        public void BuscaInformacoesFiltroOrdenacao(ref List<DadosCardItemFiltroContasReceberPagar> lista)
        {
            lista.Add(new DadosCardItemFiltroContasReceberPagar("Data", OrdemData));
            lista.Add(new DadosCardItemFiltroContasReceberPagar("Data (decrescente)", OrdemDataDecrescente));
            lista.Add(new DadosCardItemFiltroContasReceberPagar("Maior valor", OrdemMaiorValor));
            lista.Add(new DadosCardItemFiltroContasReceberPagar("Menor valor", OrdemMenorValor));
            lista.Add(new DadosCardItemFiltroContasReceberPagar("Sacado ou cedente", OrdemNome));
        }
    }
}
