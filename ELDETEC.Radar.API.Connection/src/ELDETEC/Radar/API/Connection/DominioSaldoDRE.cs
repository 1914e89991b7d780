/*
 * Builds the income-statement cards from the SaldoDRE records. Each card reads the lines with
 * LeContas and resolves its period with IntervaloDRE, plus IntervaloComparado when comparing. It
 * keeps the lines down to the level with Linhas and sums each line with Saldo over the branches
 * considered. Values are stored in cents and shown divided by 100. The simple and detailed cards
 * save the resolved filter under "DRE" and "DREDetalhado", which the BuscaFiltro methods and
 * PossuiMultiEmpresa read back. The multi-company card repeats these steps for every database
 * Empresas returns.
 */
using API.FT;
using System.Data.OleDb;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.Json;
using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.CN.SaldoDRE;
using Mineracao.CN.SaldoDRE;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Income-statement (DRE) cards over table SaldoDRE: the lines of the alternative plan with their
    /// values per branch and month.
    /// </summary>
    public class DominioSaldoDRE : DominioContabilBase
    {
        public DominioSaldoDRE(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The lines down to Nivel (0: all) with their balance in the period; maxValor is the largest
        /// absolute value of the list. The filter used is saved as the user's.
        /// </summary>
        public HttpStatusCode BuscaInformacoesCardDRESimplificado(ref FiltroNET filtroNET, ref ListaCardNET lista)
        {
            string baseDados = _baseParaRotinas.GetEmpresa();
            List<DadosSaldoContaCLI> contas = LeContas(baseDados);
            var intervalo = IntervaloDRE(filtroNET.Periodo, filtroNET.PeriodoInicial, filtroNET.PeriodoFinal, contas);
            // A start after the end returns BadRequest before anything is computed or saved.
            if (intervalo.Inicio > intervalo.Fim)
                return HttpStatusCode.BadRequest;

            // The branch test applied to every line's values.
            Func<uint, bool> filiais = FiliaisConsideradas(baseDados);
            List<DadosSaldoContaCLI> linhas = Linhas(contas, filtroNET.Nivel);
            // Computed once so that the maximum and the rows share the same values; valores[i]
            // belongs to linhas[i].
            List<long> valores = linhas.Select(c => Saldo(c, filiais, intervalo)).ToList();
            // Example: values of -50000 and 30000 cents give Formata(500m). An empty list gives 0.
            string maximo = Formata(valores.Select(Math.Abs).DefaultIfEmpty(0).Max() / 100m);
            lista.Dados = linhas.Select((c, i) => new CardNET { Id = (uint)i + 1, Label = c.NomePlanoAlternativo, Valor = Formata(valores[i] / 100m), maxValor = maximo }).ToList();

            // Written back resolved, so the saved filter holds the months actually used instead of
            // open bounds.
            filtroNET.PeriodoInicial = Data(intervalo.Inicio);
            filtroNET.PeriodoFinal = Data(intervalo.Fim);
            // Saved with the default serializer options, the same ones PossuiMultiEmpresa and
            // BuscaFiltroDRESimplificado read it with.
            _baseParaRotinas.GravaFiltro("DRE", JsonSerializer.Serialize(filtroNET));
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The lines in the period and in the compared one (by default the same months a year
        /// earlier), with the difference and its percentage.
        /// </summary>
        public HttpStatusCode BuscaInformacoesCardDREDetalhado(ref FiltroDetalhadoNET filtroNET, ref ListaCardDetalhadoNET lista)
        {
            string baseDados = _baseParaRotinas.GetEmpresa();
            List<DadosSaldoContaCLI> contas = LeContas(baseDados);
            var intervalo = IntervaloDRE(filtroNET.Periodo, filtroNET.PeriodoInicial, filtroNET.PeriodoFinal, contas);
            var comparado = IntervaloComparado(filtroNET.PeriodoInicialComparado, filtroNET.PeriodoFinalComparado, intervalo);
            if (intervalo.Inicio > intervalo.Fim || comparado.Inicio > comparado.Fim)
                return HttpStatusCode.BadRequest;

            Func<uint, bool> filiais = FiliaisConsideradas(baseDados);
            lista.Dados = Linhas(contas, filtroNET.Nivel).Select((c, i) =>
            {
                // Both periods are summed in cents per line, then converted to currency units
                // before the difference and variation are taken.
                decimal valor = Saldo(c, filiais, intervalo) / 100m, valorComparado = Saldo(c, filiais, comparado) / 100m;
                return new CardDetalhadoNET
                {
                    Id = (uint)i + 1,
                    PosicaoConta = c.PosicaoConta,
                    Label = c.NomePlanoAlternativo,
                    Valor = Formata(valor),
                    ValorComparacao = Formata(valorComparado),
                    Diferenca = Formata(valor - valorComparado),
                    Variacao = Formata(Variacao(valor, valorComparado))
                };
            }).ToList();

            filtroNET.PeriodoInicial = Data(intervalo.Inicio);
            filtroNET.PeriodoFinal = Data(intervalo.Fim);
            filtroNET.PeriodoInicialComparado = Data(comparado.Inicio);
            filtroNET.PeriodoFinalComparado = Data(comparado.Fim);
            _baseParaRotinas.GravaFiltro("DREDetalhado", JsonSerializer.Serialize(filtroNET));
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The month-by-month balance of the line at PosicaoConta Conta, one series for the period
        /// and one for the compared period.
        /// </summary>
        public HttpStatusCode BuscaInformacoesCardDREDetalhadoGrafico(ref FiltroDetalhadoGraficoNET filtroNET, ref ListaCardDetalhadoGraficoNET lista)
        {
            string baseDados = _baseParaRotinas.GetEmpresa();
            List<DadosSaldoContaCLI> contas = LeContas(baseDados);
            uint posicao = filtroNET.Conta;
            // The line is looked up by PosicaoConta; an unknown one returns NotFound before any
            // period check.
            DadosSaldoContaCLI conta = contas.FirstOrDefault(c => c.PosicaoConta == posicao);
            if (conta == null)
                return HttpStatusCode.NotFound;
            var intervalo = IntervaloDRE(filtroNET.Periodo, filtroNET.PeriodoInicial, filtroNET.PeriodoFinal, contas);
            var comparado = IntervaloComparado(filtroNET.PeriodoInicialComparado, filtroNET.PeriodoFinalComparado, intervalo);
            if (intervalo.Inicio > intervalo.Fim || comparado.Inicio > comparado.Fim)
                return HttpStatusCode.BadRequest;

            Func<uint, bool> filiais = FiliaisConsideradas(baseDados);
            // The first series is the current period, the second the compared one.
            lista.Dados = new List<CardDetalhadoGraficoNET> { Grafico(conta, filiais, intervalo), Grafico(conta, filiais, comparado) };
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The lines with one value per company: the session's and, with MultiEmpresas, every other
        /// company database that has an income statement. Lines match by name.
        /// </summary>
        public HttpStatusCode BuscaInformacoesCardDREMultiEmpresa(ref FiltroMultiEmpresaNET filtroNET, ref ListaCardMultiEmpresaNET lista)
        {
            var empresas = Empresas(filtroNET.MultiEmpresas);
            // The default end is the last month with values in any of the companies.
            var intervalo = IntervaloDRE(filtroNET.Periodo, filtroNET.PeriodoInicial, filtroNET.PeriodoFinal, empresas.SelectMany(e => e.Contas).ToList());
            if (intervalo.Inicio > intervalo.Fim)
                return HttpStatusCode.BadRequest;

            uint nivel = filtroNET.Nivel;
            // Lines are matched by name across companies and ordered by the smallest position any
            // line of that name has. A company without that name shows 0, and a company with two
            // lines of that name shows their sum.
            lista.Dados = empresas.SelectMany(e => Linhas(e.Contas, nivel)).GroupBy(c => c.NomePlanoAlternativo).OrderBy(g => g.Min(c => c.PosicaoConta))
                .Select((g, i) => new CardMultiEmpresaNET
                {
                    Id = (uint)i + 1,
                    Label = g.Key,
                    Empresas = empresas.Select(e => new CardEmpresaMultiEmpresaNET
                    {
                        Id = e.Empresa.ID,
                        RazaoSocial = e.Empresa.RazaoSocial,
                        Valor = Formata(Linhas(e.Contas, nivel).Where(c => c.NomePlanoAlternativo == g.Key).Sum(c => Saldo(c, e.Filiais, intervalo)) / 100m)
                    }).ToList()
                }).ToList();
            return HttpStatusCode.OK;
        }

        public HttpStatusCode BuscaNivelMaximoPlanoAlternativo(ref uint nivel)
        {
            // 0 when there are no lines.
            nivel = LeContas(_baseParaRotinas.GetEmpresa()).Select(c => c.NivelConta).DefaultIfEmpty(0u).Max();
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// Configurado: the user's DRE filter asks for all companies; Disponivel: another company
        /// database has an income statement.
        /// </summary>
        public HttpStatusCode PossuiMultiEmpresa(ref InfoMultiEmpresaNET info)
        {
            string salvo = _baseParaRotinas.LeFiltro("DRE");
            info.MultiEmpresasConfigurado = salvo != null && JsonSerializer.Deserialize<FiltroNET>(salvo).MultiEmpresas;
            // The session's company is counted too, so more than 1 means another database
            // qualifies.
            info.MultiEmpresasDisponivel = Empresas(true).Count > 1;
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The saved filter, else all levels from January to the last month with values.
        /// </summary>
        public void BuscaFiltroDRESimplificado(ref FiltroNET filtroNET)
        {
            string salvo = _baseParaRotinas.LeFiltro("DRE");
            if (salvo != null)
            {
                filtroNET = JsonSerializer.Deserialize<FiltroNET>(salvo);
                return;
            }
            List<DadosSaldoContaCLI> contas = LeContas(_baseParaRotinas.GetEmpresa());
            var intervalo = Intervalo(null, null, UltimoMes(contas));
            // By default the level is the deepest one, so every line is shown.
            filtroNET.Nivel = contas.Select(c => c.NivelConta).DefaultIfEmpty(0u).Max();
            filtroNET.PeriodoInicial = Data(intervalo.Inicio);
            filtroNET.PeriodoFinal = Data(intervalo.Fim);
        }

        /// <summary>
        /// The saved filter, else the default of the simple card compared with a year earlier.
        /// </summary>
        public void BuscaFiltroDREDetalhado(ref FiltroDetalhadoNET filtroNET)
        {
            string salvo = _baseParaRotinas.LeFiltro("DREDetalhado");
            if (salvo != null)
            {
                filtroNET = JsonSerializer.Deserialize<FiltroDetalhadoNET>(salvo);
                return;
            }
            List<DadosSaldoContaCLI> contas = LeContas(_baseParaRotinas.GetEmpresa());
            var intervalo = Intervalo(null, null, UltimoMes(contas));
            var comparado = IntervaloComparado(null, null, intervalo);
            filtroNET.Nivel = contas.Select(c => c.NivelConta).DefaultIfEmpty(0u).Max();
            filtroNET.PeriodoInicial = Data(intervalo.Inicio);
            filtroNET.PeriodoFinal = Data(intervalo.Fim);
            filtroNET.PeriodoInicialComparado = Data(comparado.Inicio);
            filtroNET.PeriodoFinalComparado = Data(comparado.Fim);
        }

        public void BuscaInformacoesAcessoTelaPropriedades(ref DadosAcessoTela dadosAcessoTela)
        {
            PreencheAcessoTela(ref dadosAcessoTela, 31102, "CTBPROPRIEDADESDRE");
        }

        public void BuscaInformacoesAcessoTelaPlano(ref DadosAcessoTela dadosAcessoTela)
        {
            PreencheAcessoTela(ref dadosAcessoTela, 31103, "CTBPLANOALTERNATIVO");
        }

        private static List<DadosSaldoContaCLI> LeContas(string baseDados)
        {
            return BancoDados.Le<DadosSaldoContaCLI>(baseDados, "SaldoDRE");
        }

        private static List<DadosSaldoContaCLI> Linhas(List<DadosSaldoContaCLI> contas, uint nivel)
        {
            // Level 0 keeps every line; the lines come out in position order.
            return contas.Where(c => nivel == 0 || c.NivelConta <= nivel).OrderBy(c => c.PosicaoConta).ToList();
        }

        /// <summary>
        /// The sum of the line's values of the branches considered in the months.
        /// </summary>
        private static long Saldo(DadosSaldoContaCLI conta, Func<uint, bool> filiais, (DateTime Inicio, DateTime Fim) intervalo)
        {
            // Branches first, then each month value inside the interval; missing lists add
            // nothing.
            return (conta.FilialValoresDRE ?? new List<DadosFilialValoresCLI>()).Where(f => filiais(f.PonteiroFilial))
                .SelectMany(f => f.ValoresDatasDRE ?? new List<DadosValorDataCLI>())
                .Where(v => NoIntervalo(v.Data, intervalo)).Sum(v => v.Valor);
        }

        /// <summary>
        /// The last month with values (this month when there are none).
        /// </summary>
        private static DateTime UltimoMes(List<DadosSaldoContaCLI> contas)
        {
            // Values are dated with UInt16 month codes. Without any, today's code is used, so the
            // result is the current month.
            return BancoDados.UInt16ParaData(contas.SelectMany(c => c.FilialValoresDRE ?? new List<DadosFilialValoresCLI>())
                .SelectMany(f => f.ValoresDatasDRE ?? new List<DadosValorDataCLI>()).Select(v => v.Data)
                .DefaultIfEmpty(BancoDados.DataParaUInt16(DateTime.Today)).Max());
        }

        /// <summary>
        /// With Periodo Anual, the whole year of PeriodoFinal; else PeriodoInicial..PeriodoFinal,
        /// ending by default at the last month with values.
        /// </summary>
        private static (DateTime Inicio, DateTime Fim) IntervaloDRE(string periodo, string periodoInicial, string periodoFinal, List<DadosSaldoContaCLI> contas)
        {
            var intervalo = Intervalo(periodoInicial, periodoFinal, UltimoMes(contas));
            // Example: a period ending in March of some year becomes January to December of that
            // year, whatever its start was.
            if (Enum.TryParse(periodo, true, out WKLMineracaoDados.ETipoPeriodo tipo) && tipo == WKLMineracaoDados.ETipoPeriodo.Anual)
                return (new DateTime(intervalo.Fim.Year, 1, 1), new DateTime(intervalo.Fim.Year, 12, 1));
            return intervalo;
        }

        private static CardDetalhadoGraficoNET Grafico(DadosSaldoContaCLI conta, Func<uint, bool> filiais, (DateTime Inicio, DateTime Fim) intervalo)
        {
            var grafico = new CardDetalhadoGraficoNET
            {
                Label = intervalo.Inicio.ToString("MM/yyyy", CultureInfo.InvariantCulture) + " a " + intervalo.Fim.ToString("MM/yyyy", CultureInfo.InvariantCulture),
                Valores = new List<CardDetalhadoGraficoValorNET>()
            };
            // One point per month from Inicio to Fim inclusive, each summing that month alone. The
            // label is the abbreviated pt-BR month name without its trailing dot.
            for (DateTime mes = intervalo.Inicio; mes <= intervalo.Fim; mes = mes.AddMonths(1))
                grafico.Valores.Add(new CardDetalhadoGraficoValorNET
                {
                    Id = (uint)grafico.Valores.Count + 1,
                    Ano = (uint)mes.Year,
                    Label = CultureInfo.GetCultureInfo("pt-BR").DateTimeFormat.GetAbbreviatedMonthName(mes.Month).TrimEnd('.'),
                    Valor = (double)(Saldo(conta, filiais, (mes, mes)) / 100m)
                });
            return grafico;
        }

        /// <summary>
        /// The session's company and, with multiEmpresas, the other company databases that have a
        /// company and an income statement (as DominioDataBase.BuscaDataBases lists them).
        /// </summary>
        private List<(RegistroEmpresa Empresa, List<DadosSaldoContaCLI> Contas, Func<uint, bool> Filiais)> Empresas(bool multiEmpresas)
        {
            string atual = _baseParaRotinas.GetEmpresa();
            var empresas = new List<(RegistroEmpresa Empresa, List<DadosSaldoContaCLI> Contas, Func<uint, bool> Filiais)>();
            // The session's database comes first, followed by the ones ListaBases returns,
            // excluding it.
            foreach (string baseDados in new[] { atual }.Concat(multiEmpresas ? BancoDados.ListaBases().Where(b => b != atual) : Enumerable.Empty<string>()))
            {
                RegistroEmpresa empresa = BancoDados.Le<RegistroEmpresa>(baseDados, "Empresa").FirstOrDefault();
                List<DadosSaldoContaCLI> contas = LeContas(baseDados);
                // A database without an Empresa row is skipped, even the session's own; any other
                // database also needs at least one DRE line to be kept.
                if (empresa != null && (baseDados == atual || contas.Count > 0))
                    empresas.Add((empresa, contas, FiliaisConsideradas(baseDados)));
            }
            return empresas;
        }
    }
}
