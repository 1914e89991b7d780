using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model;
using WKBancoDados;
using WKLMineracaoDados.Indicadores;
using Indicador = ELDETEC.Radar.API.Model.Indicador;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Financial-indicators card over table Indicadores (the mined Indicadores.Dados titles with their
    /// settlements; StatusRecPag is the ETipoTitulo value).
    /// </summary>
    public class DominioIndicadores : DominioFinanceiroBase
    {
        private const string Card = "Indicadores";

        // Desempenho against the previous period.
        private const int Melhor = 1, Igual = 0, Pior = -1;

        public DominioIndicadores(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// Each indicator over the period and over the previous period of the same length: the average
        /// days from issue to settlement of receipts and of payments, the average days receipts were
        /// settled after their working due date (all weighted by the amount settled), and the share of
        /// the receivables due in the period still unpaid PeriodoInadimplencia days after due.
        /// </summary>
        public HttpStatusCode BuscaInformacoesIndicadores(DadosCardFiltroIndicadores filtro, ref DadosCardIndicadores indicadores)
        {
            if (!LePeriodo(filtro.PeriodoInicial, out DateTime? inicioLido) || !LePeriodo(filtro.PeriodoFinal, out DateTime? fimLido))
                return HttpStatusCode.BadRequest;
            DateTime fim = filtro.EhHojePeriodoFinal ? DateTime.Today : fimLido ?? DateTime.Today;
            DateTime inicio = filtro.EhHojePeriodoInicial ? DateTime.Today : inicioLido ?? fim.AddDays(1 - (filtro.RangeInDays > 0 ? (int)filtro.RangeInDays : 30));
            if (inicio > fim)
                return HttpStatusCode.BadRequest;
            filtro.PeriodoInicial = FormataPeriodo(inicioLido);
            filtro.PeriodoFinal = FormataPeriodo(fimLido);
            GravaFiltro(Card, filtro);

            List<Dados> titulos = Le<Dados>(Card);
            int dias = (fim - inicio).Days + 1;
            DateTime inicioAnterior = inicio.AddDays(-dias), fimAnterior = inicio.AddDays(-1);
            sbyte receber = (sbyte)ETipoTitulo.eReceber, pagar = (sbyte)ETipoTitulo.ePagar;
            Func<Dados, DadosBaixa, long> prazo = (t, b) => Dias(t.DataEmissao, b.DataBaixa);
            Func<Dados, DadosBaixa, long> atraso = (t, b) => Math.Max(0, Dias(VencimentoUtil(t), b.DataBaixa));

            indicadores.MediaPrazoRecebimentos = Compara(Media(titulos, receber, inicio, fim, prazo), Media(titulos, receber, inicioAnterior, fimAnterior, prazo), true);
            indicadores.MediaPrazoPagamentos = Compara(Media(titulos, pagar, inicio, fim, prazo), Media(titulos, pagar, inicioAnterior, fimAnterior, prazo), false);
            indicadores.MediaAtrasoRecebimentos = Compara(Media(titulos, receber, inicio, fim, atraso), Media(titulos, receber, inicioAnterior, fimAnterior, atraso), true);
            indicadores.Inadimplencia = Compara(Inadimplencia(titulos, inicio, fim, filtro.PeriodoInadimplencia), Inadimplencia(titulos, inicioAnterior, fimAnterior, filtro.PeriodoInadimplencia), true);
            return HttpStatusCode.OK;
        }

        private static Indicador Compara(decimal valor, decimal anterior, bool menorEhMelhor)
        {
            int desempenho = valor == anterior ? Igual : (valor < anterior) == menorEhMelhor ? Melhor : Pior;
            return new Indicador { Desempenho = desempenho, Valor = valor, ValorAnterior = anterior };
        }

        /// <summary>
        /// The average of dias over the settlements in the period of the titles of one type, weighted by
        /// the amount settled.
        /// </summary>
        private static decimal Media(List<Dados> titulos, sbyte tipo, DateTime inicio, DateTime fim, Func<Dados, DadosBaixa, long> dias)
        {
            uint de = BancoDados.DataParaUInt32(inicio), ate = BancoDados.DataParaUInt32(fim);
            var baixas = titulos.Where(t => t.StatusRecPag == tipo)
                .SelectMany(t => (t.ListaBaixas ?? new List<DadosBaixa>()).Where(b => b.DataBaixa >= de && b.DataBaixa <= ate).Select(b => (Valor: b.ValorBaixado, Dias: dias(t, b))))
                .ToList();
            long total = baixas.Sum(b => b.Valor);
            return total == 0 ? 0 : Math.Round((decimal)baixas.Sum(b => b.Valor * b.Dias) / total, 2);
        }

        /// <summary>
        /// Percent of the value of the receivables due in the period, whose tolerance of
        /// periodoInadimplencia days has run out, that was not settled within it.
        /// </summary>
        private static decimal Inadimplencia(List<Dados> titulos, DateTime inicio, DateTime fim, uint periodoInadimplencia)
        {
            uint de = BancoDados.DataParaUInt32(inicio), ate = BancoDados.DataParaUInt32(fim);
            long devido = 0, naoPago = 0;
            foreach (Dados t in titulos.Where(t => t.StatusRecPag == (sbyte)ETipoTitulo.eReceber && VencimentoUtil(t) >= de && VencimentoUtil(t) <= ate))
            {
                DateTime limite = BancoDados.UInt32ParaData(VencimentoUtil(t)).AddDays(periodoInadimplencia);
                if (limite >= DateTime.Today)
                    continue;
                long pago = (t.ListaBaixas ?? new List<DadosBaixa>()).Where(b => b.DataBaixa <= BancoDados.DataParaUInt32(limite)).Sum(b => b.ValorBaixado);
                devido += t.ValorTitulo;
                naoPago += Math.Max(0, t.ValorTitulo - pago);
            }
            return devido == 0 ? 0 : Math.Round(naoPago * 100m / devido, 2);
        }

        private static uint VencimentoUtil(Dados titulo)
        {
            return titulo.DataVencimentoDiaUtil != 0 ? titulo.DataVencimentoDiaUtil : titulo.DataVencimento;
        }

        private static long Dias(uint de, uint ate)
        {
            return (long)(BancoDados.UInt32ParaData(ate) - BancoDados.UInt32ParaData(de)).TotalDays;
        }

        /// <summary>
        /// The filter last used, or the last 30 days up to today with 30 days of tolerance.
        /// </summary>
        public void BuscaFiltroIndicadores(ref DadosCardFiltroIndicadores filtro)
        {
            DadosCardFiltroIndicadores gravado = LeFiltro<DadosCardFiltroIndicadores>(Card);
            if (gravado != null)
            {
                filtro = gravado;
                if (filtro.EhHojePeriodoInicial)
                    filtro.PeriodoInicial = FormataPeriodo(DateTime.Today);
                if (filtro.EhHojePeriodoFinal)
                    filtro.PeriodoFinal = FormataPeriodo(DateTime.Today);
                return;
            }
            filtro.RangeInDays = 30;
            filtro.PeriodoInadimplencia = 30;
            filtro.PeriodoInicial = FormataPeriodo(DateTime.Today.AddDays(-29));
            filtro.PeriodoFinal = FormataPeriodo(DateTime.Today);
            filtro.EhHojePeriodoFinal = true;
        }
    }
}
