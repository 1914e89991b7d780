/*
 * Builds the maintenance card. The filter is converted to its saved form and saved. Rows of table
 * Manutencoes are kept by period and the chosen lists, and summed in total, per month and per
 * resource. The months run over the whole period, so months without rows show zeros. BuscaFiltro
 * restores the saved filter with the codes of the chosen ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.Json;
using API.MM.Manutencao;
using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.MM.Manutencao;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Maintenance card: the monthly rows of table Manutencoes (RegistroManutencao) in the filter.
    /// </summary>
    public class DominioManutencao : DominioProducaoBase
    {
        public DominioManutencao(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// Preventive against corrective maintenances in the period, month by month, in all and per
        /// resource; the filter is saved for the user.
        /// </summary>
        public HttpStatusCode BuscaManutencao(ref FiltroNET filtroNET, ref CardSimplificadoNET card)
        {
            // Null lists become empty lists, which mean that everything is chosen.
            FiltroCLI filtro = new FiltroCLI
            {
                // The CLI period is numbered as the Model's.
                Periodo = (ETipoPeriodo)filtroNET.Periodo,
                DataPersonalizadoInicial = filtroNET.DataPersonalizadoInicial,
                DataPersonalizadoFinal = filtroNET.DataPersonalizadoFinal,
                ListaTipoRecurso = filtroNET.ListaTipoRecurso ?? new List<uint>(),
                ListaRecurso = filtroNET.ListaRecurso ?? new List<uint>(),
                ListaDisciplina = filtroNET.ListaDisciplina ?? new List<uint>(),
                ListaTecnico = filtroNET.ListaTecnico ?? new List<uint>()
            };
            // The private overload saves the filter as JSON with the UtilJSON options.
            GravaFiltro(filtro);
            (DateTime inicio, DateTime fim) = Periodo(filtro);
            // An empty list lets every value through.
            bool escolhido(List<uint> lista, uint valor) => lista.Count == 0 || lista.Contains(valor);
            // A row is kept when its month touches the period, that is, when the month starts on
            // or before fim and the next month starts after inicio. For example, a custom period
            // starting on the 10th still keeps that month's row.
            List<RegistroManutencao> manutencoes = Le<RegistroManutencao>("Manutencoes")
                .Where(m => Mes(m.MesAno) <= fim && Mes(m.MesAno).AddMonths(1) > inicio
                    && escolhido(filtro.ListaTipoRecurso, m.TipoRecurso) && escolhido(filtro.ListaRecurso, m.Recurso)
                    && escolhido(filtro.ListaDisciplina, m.Disciplina) && escolhido(filtro.ListaTecnico, m.Tecnico))
                .ToList();

            // Every month of the period (of the rows found, on an open side).
            List<DateTime> meses = new List<DateTime>();
            // When the period has no end, which Periodo returns as DateTime.MaxValue.Date, the
            // last month is the latest row's month, or the current month when there are no rows.
            DateTime ultimo = Mes(fim < DateTime.MaxValue.Date ? fim : manutencoes.Select(m => m.MesAno).DefaultIfEmpty(DateTime.Today).Max());
            // An open start works the same way, taking the earliest row's month. Each month in
            // between gets an entry even without rows.
            for (DateTime mes = Mes(inicio > DateTime.MinValue ? inicio : manutencoes.Select(m => m.MesAno).DefaultIfEmpty(DateTime.Today).Min()); mes <= ultimo; mes = mes.AddMonths(1))
                meses.Add(mes);
            // The same month list is used for the total and for every resource, so all of them
            // line up month by month.
            List<CardConteudoDetalhadoPeriodoNET> periodos(IEnumerable<RegistroManutencao> linhas) => meses.Select(mes => new CardConteudoDetalhadoPeriodoNET
            {
                MesAno = mes,
                TotalPreventiva = linhas.Where(m => Mes(m.MesAno) == mes).Sum(m => m.TotalPreventiva),
                TotalCorretiva = linhas.Where(m => Mes(m.MesAno) == mes).Sum(m => m.TotalCorretiva)
            }).ToList();
            List<DadosConsultaRecursosConteudo> recursos = Le<DadosConsultaRecursosConteudo>("Recursos");

            // Resources are grouped by id and named from table Recursos. An id missing there has a
            // null name, and the list is ordered by name.
            card.Dados = new CardConteudoNET
            {
                DadosSimplificado = new CardConteudoSimplificadoNET
                {
                    TotalPreventiva = manutencoes.Sum(m => m.TotalPreventiva),
                    TotalCorretiva = manutencoes.Sum(m => m.TotalCorretiva)
                },
                DadosDetalhado = new CardConteudoDetalhadoNET
                {
                    Periodos = periodos(manutencoes),
                    Recursos = manutencoes.GroupBy(m => m.Recurso)
                        .Select(g => new CardConteudoDetalhadoRecursoNET { Nome = recursos.FirstOrDefault(r => r.ID == g.Key)?.Descricao, Periodos = periodos(g) })
                        .OrderBy(r => r.Nome).ToList()
                }
            };
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The saved filter, with the codes of the ids chosen; the default one when none (or an
        /// empty one) was saved.
        /// </summary>
        public void BuscaFiltro(ref FiltroRetornoNET retorno)
        {
            FiltroCLI filtro = LeFiltro<FiltroCLI>();
            // When nothing useful was saved, the method returns early and the caller's retorno is
            // left as the default.
            if (filtro == null || !filtro.TemDados())
                return;
            // The saved period value is cast back to the Model's enum, which uses the same
            // numbering.
            retorno.Periodo = (TypePeriodo)filtro.Periodo;
            retorno.DataPersonalizadoInicial = filtro.DataPersonalizadoInicial;
            retorno.DataPersonalizadoFinal = filtro.DataPersonalizadoFinal;
            retorno.ListaTipoRecurso = filtro.ListaTipoRecurso ?? new List<uint>();
            retorno.ListaRecurso = filtro.ListaRecurso ?? new List<uint>();
            retorno.ListaDisciplina = filtro.ListaDisciplina ?? new List<uint>();
            retorno.ListaTecnico = filtro.ListaTecnico ?? new List<uint>();
            // The ids are turned into codes read from their own tables.
            retorno.ListaCodigoTipoRecurso = Codigos<DadosConsultaTipoRecursoConteudo>("TiposRecursos", r => r.ID, r => r.Codigo, retorno.ListaTipoRecurso);
            retorno.ListaCodigoRecurso = Codigos<DadosConsultaRecursosConteudo>("Recursos", r => r.ID, r => r.Codigo, retorno.ListaRecurso);
            retorno.ListaCodigoDisciplina = Codigos<DadosConsultaDisciplinaConteudo>("Disciplinas", d => d.ID, d => d.Codigo, retorno.ListaDisciplina);
            retorno.ListaCodigoTecnico = Codigos<DadosConsultaTecnicoConteudo>("Tecnicos", t => t.ID, t => t.Codigo, retorno.ListaTecnico);
        }

        private void GravaFiltro(FiltroCLI filtro)
        {
            GravaFiltro(JsonSerializer.Serialize(filtro, UtilJSON.GetOpcoesDeSerializacao()));
        }

        private static DateTime Mes(DateTime data)
        {
            return new DateTime(data.Year, data.Month, 1);
        }

        /// <summary>
        /// Whole months, quarters (from January) or years; a custom period is open on a side without a
        /// date, an invalid one is the current year.
        /// </summary>
        private static (DateTime Inicio, DateTime Fim) Periodo(FiltroCLI filtro)
        {
            DateTime mes = Mes(DateTime.Today);
            // This rolls back to the first month of the current quarter. For example, in month 5,
            // (5 − 1) % 3 is 1, which gives month 4.
            DateTime trimestre = mes.AddMonths(-((mes.Month - 1) % 3));
            DateTime ano = new DateTime(mes.Year, 1, 1);
            switch (filtro.Periodo)
            {
                case ETipoPeriodo.DTPMesAtual:
                    return (mes, mes.AddMonths(1).AddDays(-1));
                case ETipoPeriodo.DTPMesAnterior:
                    // From the first to the last day of the previous month.
                    return (mes.AddMonths(-1), mes.AddDays(-1));
                case ETipoPeriodo.DTPTrimestreAtual:
                    return (trimestre, trimestre.AddMonths(3).AddDays(-1));
                case ETipoPeriodo.DTPTrimestreAnterior:
                    // From the first day of the previous quarter to the day before this quarter
                    // starts.
                    return (trimestre.AddMonths(-3), trimestre.AddDays(-1));
                case ETipoPeriodo.DTPAnoAnterior:
                    return (ano.AddYears(-1), ano.AddDays(-1));
                case ETipoPeriodo.DTPPeriodoPersonalizado:
                    // A date that is missing or that DataFiltro cannot read opens that side. The
                    // end uses DateTime.MaxValue.Date, which the month-building code above
                    // recognises.
                    return (DataFiltro(filtro.DataPersonalizadoInicial) ?? DateTime.MinValue, DataFiltro(filtro.DataPersonalizadoFinal) ?? DateTime.MaxValue.Date);
                default:
                    // From 1 January to 31 December of the current year.
                    return (ano, ano.AddYears(1).AddDays(-1));
            }
        }
    }
}
