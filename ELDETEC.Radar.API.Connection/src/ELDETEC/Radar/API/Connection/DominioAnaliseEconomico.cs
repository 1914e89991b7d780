/*
 * Builds economic-analysis cards from the formulas stored for the company, either as a single
 * value, as a breakdown by item, or as a comparison of two periods. Each card method reads and
 * orders the formulas, resolves the range and the periodicity, and returns BadRequest for a bad
 * periodicity or an inverted range. It then sums each formula's items with Itens and evaluates the
 * expression through the nested parser Expressao. The simple and compared cards write the resolved
 * filter back and save it under the keys that the two BuscaFiltro methods read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.Json;
using ELDETEC.Radar.API.Model;
using WKBancoDados;
using WKLMineracaoDados;
using WKLMineracaoDados.AnaliseEconomico;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Economic-analysis cards over table AnaliseEconomico: each formula with its items' values per
    /// company, periodicity (ETipoPeriodo) and date. A formula's value is its Expressao evaluated with
    /// the sum of each item over the companies and the dates of the period.
    /// </summary>
    public class DominioAnaliseEconomico : DominioContabilBase
    {
        public DominioAnaliseEconomico(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The chosen formulas (all when none) in the period; the filter used is saved as the user's.
        /// </summary>
        public HttpStatusCode BuscaInformacoesCardAnaliseEconomicaSimplificado(ref DadosCardAnaliseEconomicoFiltro filtro, ref DadosListaCardAnaliseEconomico lista)
        {
            List<DadosFormula> formulas = LeFormulas();
            // UltimoMes looks at every formula, not only the selected ones, before Intervalo
            // combines it with the filter's dates.
            var intervalo = Intervalo(filtro.PeriodoInicial, filtro.PeriodoFinal, UltimoMes(formulas));
            // Either failure returns BadRequest with lista untouched and no filter saved.
            if (!LePeriodicidade(filtro.Periodo, out ETipoPeriodo tipo) || intervalo.Inicio > intervalo.Fim)
                return HttpStatusCode.BadRequest;

            // An invalid formula makes Resultado throw a 422, which ends the whole call, so
            // lista.Dados is never set and the filter is not saved.
            lista.Dados = Selecionadas(formulas, filtro.Formulas).Select(f => new DadosCardAnaliseEconomico
            {
                IDFormula = f.PonteiroFormula,
                Descricao = f.Descricao,
                Complemento = f.Complemento,
                Valor = Formata(Resultado(f, Itens(f, tipo, intervalo)))
            }).ToList();

            // The filter is written back normalized, so a Periodo of "mensal" or of the enum's
            // number comes back as the ETipoPeriodo name, and the dates become those of the
            // resolved range.
            filtro.Periodo = tipo.ToString();
            filtro.PeriodoInicial = Data(intervalo.Inicio);
            filtro.PeriodoFinal = Data(intervalo.Fim);
            _baseParaRotinas.GravaFiltro("AnaliseEconomico", JsonSerializer.Serialize(filtro));
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// As the simple card, with the expression and each item's value and share of the items.
        /// </summary>
        public HttpStatusCode BuscaInformacoesCardAnaliseEconomicaDetalhado(ref DadosCardAnaliseEconomicoFiltro filtro, ref DadosListaCardAnaliseEconomicoDetalhado lista)
        {
            List<DadosFormula> formulas = LeFormulas();
            var intervalo = Intervalo(filtro.PeriodoInicial, filtro.PeriodoFinal, UltimoMes(formulas));
            if (!LePeriodicidade(filtro.Periodo, out ETipoPeriodo tipo) || intervalo.Inicio > intervalo.Fim)
                return HttpStatusCode.BadRequest;

            lista.Dados = Selecionadas(formulas, filtro.Formulas).Select(f =>
            {
                // itens has one entry per ListaDadosItemFormula element, so itens[i] below lines
                // up with the i-th item.
                decimal[] itens = Itens(f, tipo, intervalo);
                // Shares use absolute values: items 300 and -100 give a total of 400 and shares of
                // 75 and 25 percent. A total of 0 gives 0 percent instead of a division by zero.
                decimal total = itens.Sum(v => Math.Abs(v));
                return new DadosCardAnaliseEconomicoDetalhado
                {
                    IDFormula = f.PonteiroFormula,
                    Descricao = f.Descricao,
                    Complemento = f.Complemento,
                    Formula = f.Expressao,
                    Resultado = Formata(Resultado(f, itens)),
                    DadosComposicao = (f.ListaDadosItemFormula ?? new List<DadosItemFormula>()).Select((item, i) => new DadosComposicao
                    {
                        Id = (uint)i + 1,
                        Codigo = item.CodigoItem,
                        Conta = item.NomeConta,
                        Classificacao = item.ClassificacaoConta,
                        Valor = Formata(itens[i]),
                        Porcentagem = Formata(total == 0 ? 0 : Math.Abs(itens[i]) / total * 100)
                    }).ToList()
                };
            }).ToList();
            // Unlike the simple and compared cards, this one leaves the filter as received and
            // saves nothing.
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The formulas in the period and in the compared one (by default the same months a year
        /// earlier), with the variation in percent.
        /// </summary>
        public HttpStatusCode BuscaInformacoesCardAnaliseEconomicaComparado(ref DadosCardAnaliseEconomicoComparadoFiltro filtro, ref DadosListaCardAnaliseEconomicoComparado lista)
        {
            List<DadosFormula> formulas = LeFormulas();
            var intervalo = Intervalo(filtro.PeriodoInicial, filtro.PeriodoFinal, UltimoMes(formulas));
            // The compared range falls back on the main one, so it must be resolved after it, and
            // both must be in order.
            var comparado = IntervaloComparado(filtro.PeriodoInicialComparado, filtro.PeriodoFinalComparado, intervalo);
            if (!LePeriodicidade(filtro.Periodo, out ETipoPeriodo tipo) || intervalo.Inicio > intervalo.Fim || comparado.Inicio > comparado.Fim)
                return HttpStatusCode.BadRequest;

            lista.Dados = Selecionadas(formulas, filtro.Formulas).Select(f =>
            {
                decimal valor = Resultado(f, Itens(f, tipo, intervalo)), valorComparado = Resultado(f, Itens(f, tipo, comparado));
                // VariacaoEhPositiva is also true when the two values are equal.
                return new DadosCardAnaliseEconomicoComparado
                {
                    IDFormula = f.PonteiroFormula,
                    Descricao = f.Descricao,
                    Complemento = f.Complemento,
                    Valor = Formata(valor),
                    ValorComparado = Formata(valorComparado),
                    Variacao = Formata(Variacao(valor, valorComparado)),
                    VariacaoEhPositiva = valor >= valorComparado
                };
            }).ToList();

            // As in the simple card, the resolved periodicity and both ranges are written back
            // before the filter is saved.
            filtro.Periodo = tipo.ToString();
            filtro.PeriodoInicial = Data(intervalo.Inicio);
            filtro.PeriodoFinal = Data(intervalo.Fim);
            filtro.PeriodoInicialComparado = Data(comparado.Inicio);
            filtro.PeriodoFinalComparado = Data(comparado.Fim);
            _baseParaRotinas.GravaFiltro("AnaliseEconomicoComparado", JsonSerializer.Serialize(filtro));
            return HttpStatusCode.OK;
        }

        public HttpStatusCode BuscaFormulasAnaliseEconomica(ref DadosListaFormulasAnaliseEconomico lista)
        {
            lista.Dados = LeFormulas().Select(f => new DadosFormulasAnaliseEconomico { IDFormula = f.PonteiroFormula, Nome = f.Descricao }).ToList();
            return HttpStatusCode.OK;
        }

        public void BuscaInformacoesAcessoTelaCadastroFormulas(ref DadosAcessoTela dadosAcessoTela)
        {
            PreencheAcessoTela(ref dadosAcessoTela, 31106, "CTBFORMULASANALISE");
        }

        /// <summary>
        /// The saved filter, else all formulas, monthly, from January to the last month with values.
        /// </summary>
        public void BuscaFiltroAnaliseEconomicoSimplificado(ref DadosCardAnaliseEconomicoFiltro filtro)
        {
            // A saved filter replaces the caller's object whole. When none is saved, Formulas
            // stays as the caller gave it and only the period fields are filled.
            string salvo = _baseParaRotinas.LeFiltro("AnaliseEconomico");
            if (salvo != null)
            {
                filtro = JsonSerializer.Deserialize<DadosCardAnaliseEconomicoFiltro>(salvo);
                return;
            }
            // Called with no dates, Intervalo gives the default range anchored on the last month
            // with values.
            var intervalo = Intervalo(null, null, UltimoMes(LeFormulas()));
            filtro.Periodo = ETipoPeriodo.Mensal.ToString();
            filtro.PeriodoInicial = Data(intervalo.Inicio);
            filtro.PeriodoFinal = Data(intervalo.Fim);
        }

        /// <summary>
        /// The saved filter, else the default of the simple card compared with a year earlier.
        /// </summary>
        public void BuscaFiltroAnaliseEconomicoComparado(ref DadosCardAnaliseEconomicoComparadoFiltro filtro)
        {
            string salvo = _baseParaRotinas.LeFiltro("AnaliseEconomicoComparado");
            if (salvo != null)
            {
                filtro = JsonSerializer.Deserialize<DadosCardAnaliseEconomicoComparadoFiltro>(salvo);
                return;
            }
            var intervalo = Intervalo(null, null, UltimoMes(LeFormulas()));
            var comparado = IntervaloComparado(null, null, intervalo);
            filtro.Periodo = ETipoPeriodo.Mensal.ToString();
            filtro.PeriodoInicial = Data(intervalo.Inicio);
            filtro.PeriodoFinal = Data(intervalo.Fim);
            filtro.PeriodoInicialComparado = Data(comparado.Inicio);
            filtro.PeriodoFinalComparado = Data(comparado.Fim);
        }

        private List<DadosFormula> LeFormulas()
        {
            // Ordering by PonteiroFormula fixes the order of every card list and of the formula
            // list.
            return BancoDados.Le<DadosFormula>(_baseParaRotinas.GetEmpresa(), "AnaliseEconomico").OrderBy(f => f.PonteiroFormula).ToList();
        }

        private static IEnumerable<DadosFormula> Selecionadas(List<DadosFormula> formulas, List<uint> ids)
        {
            // Ids that match no formula are ignored, and a repeated id still yields its formula
            // once, in PonteiroFormula order.
            return ids == null || ids.Count == 0 ? formulas : formulas.Where(f => ids.Contains(f.PonteiroFormula));
        }

        /// <summary>
        /// Periodo as an ETipoPeriodo name or number; Mensal when empty.
        /// </summary>
        private static bool LePeriodicidade(string periodo, out ETipoPeriodo tipo)
        {
            // tipo is preset to Mensal for the empty case. TryParse ignores case and also accepts
            // numeric strings, and IsDefined then rejects a number that matches no member.
            tipo = ETipoPeriodo.Mensal;
            return string.IsNullOrEmpty(periodo) || (Enum.TryParse(periodo, true, out tipo) && Enum.IsDefined(tipo));
        }

        /// <summary>
        /// The dated values of the formula, of every company, of the periodicity (any when null).
        /// </summary>
        private static IEnumerable<DadosDataValor> Datas(DadosFormula formula, ETipoPeriodo? tipo)
        {
            // Flattens companies into periods and periods into dated values, treating each null
            // list as empty. A null tipo keeps every periodicity, which is how UltimoMes uses it.
            return (formula.ListaDadosFilialPeriodo ?? new List<DadosFilialPeriodo>()).SelectMany(e => e.ListaDadosPeriodoValor ?? new List<DadosPeriodoValor>())
                .Where(p => tipo == null || p.Periodo == (uint)tipo).SelectMany(p => p.ListaDadosDataValor ?? new List<DadosDataValor>());
        }

        /// <summary>
        /// The last month with values (this month when there are none).
        /// </summary>
        private static DateTime UltimoMes(List<DadosFormula> formulas)
        {
            // Dates are held as BancoDados' UInt16 encoding. With no dated value at all, today's
            // encoded date is the only candidate and becomes the maximum.
            return BancoDados.UInt16ParaData(formulas.SelectMany(f => Datas(f, null)).Select(d => d.Data).DefaultIfEmpty(BancoDados.DataParaUInt16(DateTime.Today)).Max());
        }

        /// <summary>
        /// Each item's sum (in reais) over the companies and the dates of the periodicity in the
        /// months; the item values of a date follow the order of ListaDadosItemFormula.
        /// </summary>
        private static decimal[] Itens(DadosFormula formula, ETipoPeriodo tipo, (DateTime Inicio, DateTime Fim) intervalo)
        {
            // The array is sized by the item list, 0 when it is null. Extra values on a date are
            // ignored, and missing ones add nothing. Stored values are divided by 100, so 12345
            // and 655 on two dates in range sum to 130.
            decimal[] itens = new decimal[formula.ListaDadosItemFormula?.Count ?? 0];
            foreach (DadosDataValor data in Datas(formula, tipo).Where(d => NoIntervalo(d.Data, intervalo)))
                for (int i = 0; i < itens.Length && i < (data.ListaDadosValorItem?.Count ?? 0); i++)
                    itens[i] += data.ListaDadosValorItem[i].ValorItem / 100m;
            return itens;
        }

        private static decimal Resultado(DadosFormula formula, decimal[] itens)
        {
            try
            {
                // A null Expressao is evaluated as empty text, which fails to parse and is
                // reported as an invalid formula.
                return Expressao.Avalia(formula.Expressao ?? "", codigo =>
                {
                    // Each [code] resolves to the first item with that CodigoItem. An unknown code
                    // throws FormatException, which is reported like a syntax error.
                    int i = formula.ListaDadosItemFormula.FindIndex(item => item.CodigoItem == codigo);
                    return i >= 0 ? itens[i] : throw new FormatException();
                });
            }
            catch (FormatException)
            {
                throw new DadosHRException($"A fórmula '{formula.Descricao}' é inválida: {formula.Expressao}", 422, HttpStatusCode.UnprocessableEntity);
            }
        }

        /// <summary>
        /// A formula's expression: numbers, [CodigoItem] for an item's value, + - * / and
        /// parentheses. A division by 0 gives 0.
        /// </summary>
        private class Expressao
        {
            private readonly string _texto;
            private readonly Func<string, decimal> _item;
            /// <summary>
            /// _posicao is the parse cursor into _texto and only moves forward. Each Avalia call
            /// builds a fresh instance, so evaluations never share a cursor.
            /// </summary>
            private int _posicao;

            private Expressao(string texto, Func<string, decimal> item)
            {
                _texto = texto;
                _item = item;
            }

            /// <summary>
            /// After trailing blanks, any leftover character is an error, so "2 3" throws
            /// FormatException instead of giving 2.
            /// </summary>
            public static decimal Avalia(string texto, Func<string, decimal> item)
            {
                var expressao = new Expressao(texto, item);
                decimal valor = expressao.Soma();
                expressao.Espacos();
                if (expressao._posicao < texto.Length)
                    throw new FormatException();
                return valor;
            }

            /// <summary>
            /// Addition and subtraction bind loosest and run left to right, so "10-2-3" gives 5.
            /// </summary>
            private decimal Soma()
            {
                decimal valor = Produto();
                while (Proximo('+') || Proximo('-'))
                    valor = _texto[_posicao - 1] == '+' ? valor + Produto() : valor - Produto();
                return valor;
            }

            /// <summary>
            /// Binds tighter than Soma: "2+3*[A]" with A at 4 gives 14.
            /// </summary>
            private decimal Produto()
            {
                decimal valor = Fator();
                while (Proximo('*') || Proximo('/'))
                {
                    bool divide = _texto[_posicao - 1] == '/';
                    decimal fator = Fator();
                    // The divisor is checked after it is read, so "10/[B]" with B at 0 gives 0
                    // rather than throwing DivideByZeroException.
                    valor = !divide ? valor * fator : fator == 0 ? 0 : valor / fator;
                }
                return valor;
            }

            private decimal Fator()
            {
                if (Proximo('-'))
                    return -Fator();
                if (Proximo('('))
                {
                    decimal valor = Soma();
                    return Proximo(')') ? valor : throw new FormatException();
                }
                if (Proximo('['))
                {
                    // The code is the raw text up to the next ']', blanks included, so "[ A ]"
                    // looks up " A ". A missing ']' is an error.
                    int fim = _texto.IndexOf(']', _posicao);
                    if (fim < 0)
                        throw new FormatException();
                    string codigo = _texto[_posicao..fim];
                    _posicao = fim + 1;
                    return _item(codigo);
                }
                // Blanks before a number were already skipped by the Proximo calls above. Only
                // digits and '.' are taken, read with the invariant culture. An empty run or
                // "1.2.3" makes decimal.Parse throw FormatException, and "1,5" stops at the comma
                // and then fails.
                int inicio = _posicao;
                while (_posicao < _texto.Length && (char.IsDigit(_texto[_posicao]) || _texto[_posicao] == '.'))
                    _posicao++;
                return decimal.Parse(_texto[inicio.._posicao], CultureInfo.InvariantCulture);
            }

            /// <summary>
            /// Skips blanks and takes c when it comes next.
            /// </summary>
            private bool Proximo(char c)
            {
                Espacos();
                if (_posicao >= _texto.Length || _texto[_posicao] != c)
                    return false;
                _posicao++;
                return true;
            }

            private void Espacos()
            {
                while (_posicao < _texto.Length && char.IsWhiteSpace(_texto[_posicao]))
                    _posicao++;
            }
        }
    }
}
