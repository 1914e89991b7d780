/*
 * Builds the cash-flow card. It checks and saves the filter, then reads the mined data. It opens
 * with the bank balance of the movements available before the start date. It then walks the range
 * one period at a time, adding the open receivables and payables that fall due in each period plus
 * the treasury movements, and carries the running balance into the next row. The filter helpers
 * return the saved filter or a default of 90 days by month, and the option lists hand out the same
 * uint codes that the calculation compares against.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model;
using WKBancoDados;
using WKLMineracaoDados.FluxoCaixa;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Cash-flow card over table FluxoCaixa (the mined FluxoCaixa.Dados lists).
    /// </summary>
    public class DominioFluxoCaixa : DominioFinanceiroBase
    {
        /// <summary>
        /// Key for both the saved filter and the mined data that Le reads.
        /// </summary>
        private const string Card = "FluxoCaixa";

        // Periodicidade, Situacao and Natureza options.
        private const uint Diaria = 1, Semanal = 2, Quinzenal = 3, Mensal = 4;
        /// <summary>
        /// A SemBaixa filter keeps titles with no settlement and BaixaParcial keeps titles with
        /// some; any other value keeps every open title.
        /// </summary>
        private const uint SituacaoTodos = 1, SituacaoSemBaixa = 2, SituacaoBaixaParcial = 3;
        /// <summary>
        /// Efetivo keeps only entries not flagged as forecast and Previsao keeps only forecasts;
        /// any other value keeps both.
        /// </summary>
        private const uint NaturezaTodas = 1, NaturezaEfetivo = 2, NaturezaPrevisao = 3;

        // StatusRecPag of a title: the ETipoTitulo value.
        private const sbyte Receber = (sbyte)ETipoTitulo.eReceber, Pagar = (sbyte)ETipoTitulo.ePagar;

        public DominioFluxoCaixa(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// One row per period of the periodicity: the open amounts due in it and the running balance, which
        /// starts from the bank balance before the first period.
        /// </summary>
        public HttpStatusCode BuscaInformacoesCardFluxoCaixa(ref DadosCardFiltroFluxoCaixa filtro, ref List<DadosCardFluxoCaixa> lista)
        {
            // A period that fails to parse is a bad request; a null date gets a default below.
            if (!LePeriodo(filtro.PeriodoInicial, out DateTime? inicio) || !LePeriodo(filtro.PeriodoFinal, out DateTime? fim))
                return HttpStatusCode.BadRequest;
            DateTime dataInicial = inicio ?? DateTime.Today;
            // With no end date, the range covers RangeInDays days counting the start day, or 90
            // days when RangeInDays is zero: from 1 March with RangeInDays 30, the end is 30
            // March.
            DateTime dataFinal = fim ?? dataInicial.AddDays(filtro.RangeInDays > 0 ? filtro.RangeInDays - 1 : 89);
            if (dataFinal < dataInicial)
                return HttpStatusCode.BadRequest;
            // Saves the dates as read rather than the defaults worked out above.
            filtro.PeriodoInicial = FormataPeriodo(inicio);
            filtro.PeriodoFinal = FormataPeriodo(fim);
            GravaFiltro(Card, filtro);

            List<Dados> dados = Le<Dados>(Card);
            // A local copy, because a lambda cannot capture a ref parameter.
            DadosCardFiltroFluxoCaixa f = filtro;
            // Null means no account restriction: ConsiderarContas is off, or no accounts were
            // chosen.
            HashSet<uint> contas = f.ConsiderarContas && f.Contas?.Count > 0 ? new HashSet<uint>(f.Contas) : null;
            // Account 0 never counts, so a movement with one side empty changes the balance on its
            // other side only.
            Func<uint, bool> considerada = conta => conta != 0 && (contas == null || contas.Contains(conta));
            Func<uint, bool> listada = conta => !f.ListarMovimentosContasConsideradas || contas == null || contas.Contains(conta);
            Func<bool, bool> natureza = previsao => f.Natureza == NaturezaEfetivo ? !previsao : f.Natureza == NaturezaPrevisao ? previsao : true;
            uint inicial = BancoDados.DataParaUInt32(dataInicial);

            // Opening balance of effective movements available before the start date. Example: 500
            // into account 3 and a transfer of 200 from account 3 to account 7, with only account
            // 3 counted, gives 500 - 200 = 300.
            long saldo = dados.SelectMany(d => d.ListaSaldoBanco ?? new List<DadosSaldoBanco>())
                .Where(m => m.StatusPrevisao == 0 && m.DataDisponibilidade < inicial)
                .Sum(m => (considerada(m.PonteiroContaEntrada) ? m.Valor : 0) - (considerada(m.PonteiroContaSaida) ? m.Valor : 0));

            // Keeps only titles with an amount still open, filtered by nature, listed account and
            // settlement situation.
            List<DadosRecPag> titulos = dados.SelectMany(d => d.ListaRecPag ?? new List<DadosRecPag>())
                .Where(t => t.Valor > t.ValorBaixado && natureza(t.Previsao != 0) && listada(t.PonteiroContaBancaria)
                    && (f.Situacao == SituacaoSemBaixa ? t.TemBaixa == 0 : f.Situacao == SituacaoBaixaParcial ? t.TemBaixa != 0 : true))
                .ToList();
            List<DadosTesouraria> tesouraria = f.Tesouraria
                ? dados.SelectMany(d => d.ListaTesouraria ?? new List<DadosTesouraria>()).Where(m => natureza(m.Previsao != 0) && !Oculta(f, m)).ToList()
                : new List<DadosTesouraria>();

            DateTime de = dataInicial;
            while (de <= dataFinal)
            {
                // Each period ends at its natural end or at the card's end, whichever comes first.
                // Monthly from 20 Jan to 10 Mar gives 20–31 Jan, 1 Feb to the end of February,
                // then 1–10 Mar.
                DateTime ate = FimDoPeriodo(de, f.Periodicidade) < dataFinal ? FimDoPeriodo(de, f.Periodicidade) : dataFinal;
                uint d1 = BancoDados.DataParaUInt32(de), d2 = BancoDados.DataParaUInt32(ate);
                Func<DadosRecPag, bool> vence = t => t.DataVencimento >= d1 && t.DataVencimento <= d2;

                // A title adds only its unsettled remainder, Valor minus ValorBaixado, and only
                // when its type's option is on.
                long receber = f.ContasAReceber ? titulos.Where(t => t.StatusRecPag == Receber && vence(t)).Sum(t => t.Valor - t.ValorBaixado) : 0;
                long pagar = f.ContasAPagar ? titulos.Where(t => t.StatusRecPag == Pagar && vence(t)).Sum(t => t.Valor - t.ValorBaixado) : 0;
                // A movement with both accounts listed adds to both totals.
                foreach (DadosTesouraria m in tesouraria.Where(m => m.Datadisponibilidade >= d1 && m.Datadisponibilidade <= d2))
                {
                    if (m.PonteiroContaEntrada != 0 && listada(m.PonteiroContaEntrada))
                        receber += m.Valor;
                    if (m.PonteiroContaSaida != 0 && listada(m.PonteiroContaSaida))
                        pagar += m.Valor;
                }
                if (de == dataInicial)
                {
                    // The amounts still open from before the card's period fall due in its first period.
                    List<DadosSaldoAberto> abertos = dados.SelectMany(d => d.ListaSaldoAberto ?? new List<DadosSaldoAberto>()).ToList();
                    // natureza(true) asks whether forecasts are kept and natureza(false) whether
                    // effective amounts are, so Natureza picks which stored open amounts add up.
                    if (f.IncluirCREEmAberto)
                        receber += abertos.Sum(a => (natureza(true) ? a.ValorReceberPrevisao : 0) + (natureza(false) ? a.ValorReceberEfetivo : 0));
                    if (f.IncluirCPAEmAberto)
                        pagar += abertos.Sum(a => (natureza(true) ? a.ValorPagarPrevisao : 0) + (natureza(false) ? a.ValorPagarEfetivo : 0));
                }

                lista.Add(new DadosCardFluxoCaixa
                {
                    DataInicial = FormataData(de),
                    DataFinal = FormataData(ate),
                    SaldoInicial = FormataValor(saldo),
                    TotalReceber = FormataValor(receber),
                    TotalPagar = FormataValor(pagar),
                    Saldo = FormataValor(receber - pagar),
                    SaldoFinal = FormataValor(saldo + receber - pagar)
                });
                // Carries the net forward: with an opening of 1000, receber 300 and pagar 500,
                // this row ends at 800 and the next row opens at 800.
                saldo += receber - pagar;
                // The next period starts the day after this one ends, so the periods leave no gap
                // or overlap, and the loop stops once ate reaches dataFinal.
                de = ate.AddDays(1);
            }
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The last day of the period that starts on inicio; months are calendar months.
        /// </summary>
        private static DateTime FimDoPeriodo(DateTime inicio, uint periodicidade)
        {
            switch (periodicidade)
            {
                case Diaria: return inicio;
                case Semanal: return inicio.AddDays(6);
                case Quinzenal: return inicio.AddDays(14);
                // Any other value, 0 included, is monthly; a period starting on the 15th runs only
                // to the end of that month.
                default: return new DateTime(inicio.Year, inicio.Month, DateTime.DaysInMonth(inicio.Year, inicio.Month));
            }
        }

        /// <summary>
        /// A treasury movement hidden by an Ocultar flag. PonteiroTransacao is the kind of the movement:
        /// 1 transfer between accounts, 2 between branches, 3 investment or redemption, 4 checking-account
        /// transfer, 5 linked-account transfer, 6 expense report.
        /// </summary>
        private static bool Oculta(DadosCardFiltroFluxoCaixa filtro, DadosTesouraria movimento)
        {
            // Position 0 is always false, so PonteiroTransacao indexes the flags directly; kinds
            // beyond the array are never hidden.
            bool[] ocultas = { false, filtro.OcultarTransf, filtro.OcultarTransfFil, filtro.OcultarAplicacaoResgate, filtro.OcultarTransfCC, filtro.OcultarTransfCV, filtro.OcultarPrestacaoContas };
            return movimento.PonteiroTransacao < ocultas.Length && ocultas[movimento.PonteiroTransacao];
        }

        /// <summary>
        /// The filter last used, or the next 90 days by month with every kind of entry.
        /// </summary>
        public void BuscaFiltroFluxoCaixa(ref DadosCardFiltroFluxoCaixa filtro)
        {
            DadosCardFiltroFluxoCaixa gravado = LeFiltro<DadosCardFiltroFluxoCaixa>(Card);
            if (gravado != null)
            {
                filtro = gravado;
                return;
            }
            // Today through today plus 89 days is 90 days counting both ends, which matches
            // RangeInDays.
            filtro.PeriodoInicial = FormataPeriodo(DateTime.Today);
            filtro.PeriodoFinal = FormataPeriodo(DateTime.Today.AddDays(89));
            filtro.RangeInDays = 90;
            filtro.Periodicidade = Mensal;
            filtro.Situacao = SituacaoTodos;
            filtro.Natureza = NaturezaTodas;
            filtro.ContasAReceber = true;
            filtro.ContasAPagar = true;
            filtro.Tesouraria = true;
            filtro.Contas = new List<uint>();
        }

        /// <summary>
        /// Each label carries the code that the calculation compares, so the labels and the
        /// constants above must change together.
        /// </summary>
        public void BuscaInformacoesFiltroSituacao(ref List<DadosCardItemFiltroFluxoCaixa> lista)
        {
            lista.Add(new DadosCardItemFiltroFluxoCaixa("Todos", (int)SituacaoTodos));
            lista.Add(new DadosCardItemFiltroFluxoCaixa("Sem baixa", (int)SituacaoSemBaixa));
            lista.Add(new DadosCardItemFiltroFluxoCaixa("Com baixa parcial", (int)SituacaoBaixaParcial));
        }

        public void BuscaInformacoesFiltroNatureza(ref List<DadosCardItemFiltroFluxoCaixa> lista)
        {
            lista.Add(new DadosCardItemFiltroFluxoCaixa("Previsão e efetivo", (int)NaturezaTodas));
            lista.Add(new DadosCardItemFiltroFluxoCaixa("Efetivo", (int)NaturezaEfetivo));
            lista.Add(new DadosCardItemFiltroFluxoCaixa("Previsão", (int)NaturezaPrevisao));
        }

        public void BuscaInformacoesFiltroPeriodicidade(ref List<DadosCardItemFiltroFluxoCaixa> lista)
        {
            lista.Add(new DadosCardItemFiltroFluxoCaixa("Diária", (int)Diaria));
            lista.Add(new DadosCardItemFiltroFluxoCaixa("Semanal", (int)Semanal));
            lista.Add(new DadosCardItemFiltroFluxoCaixa("Quinzenal", (int)Quinzenal));
            lista.Add(new DadosCardItemFiltroFluxoCaixa("Mensal", (int)Mensal));
        }
    }
}
