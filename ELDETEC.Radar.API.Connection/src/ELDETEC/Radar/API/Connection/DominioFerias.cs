/*
 * Builds the vacation card from table Ferias. BuscaFerias saves the filter, then classifies each
 * record by its employee's dates as overdue, coming due or scheduled. It skips records outside the
 * chosen departments, cost centres, situations or period, and emits one dated group per remaining
 * record along with counts per situation. BuscaFiltro hands back the last saved filter, and
 * ConverteLocalTrabalho maps a stored record to the Model type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using API.FP.Ferias;
using ELDETEC.Radar.API;
using ELDETEC.Radar.API.Model;
using WKBancoDados;
using WKLMineracaoDados;
using NET = ELDETEC.Radar.API.Model.FP.Ferias;


namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// The vacation card. Table Ferias holds one LocalTrabalhoCard per employee and acquisition
    /// period (TipoSituacaoFerias is worked out here).
    /// </summary>
    public class DominioFerias : DominioFolhaBase
    {
        public DominioFerias(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {

        }

        #region Áreas públicas/protegidas :

        /// <summary>
        /// Overdue (concession limit passed, no vacation scheduled), coming due (limit within the
        /// period) and scheduled (start within the period) vacations, one group per employee under
        /// its date, sorted by date; the controller merges them per work location.
        /// </summary>
        public HttpStatusCode BuscaFerias(ref NET.FiltroFerias filtroNET, ref NET.FeriasCard feriasCard)
        {
            // The filter is saved before the table is read, so BuscaFiltro returns it on the next
            // call.
            GravaFiltro(filtroNET);
            DateTime hoje = DateTime.Today;
            // The upper bound of the period: Proximos30Dias gives today plus 30 days, and any
            // other TipoPeriodo leaves no bound at all.
            DateTime limite = filtroNET.TipoPeriodo switch
            {
                NET.FiltroTipoPeriodoCard.Proximos30Dias => hoje.AddDays(30),
                NET.FiltroTipoPeriodoCard.Proximos60Dias => hoje.AddDays(60),
                NET.FiltroTipoPeriodoCard.Proximos90Dias => hoje.AddDays(90),
                _ => DateTime.MaxValue
            };
            // Nenhum stands for all three situations; otherwise the flags chosen are tested bit by
            // bit further down.
            NET.TipoSituacaoCard situacoes = filtroNET.TipoSituacao == NET.TipoSituacaoCard.Nenhum
                ? NET.TipoSituacaoCard.Vencidas | NET.TipoSituacaoCard.AVencer | NET.TipoSituacaoCard.Programadas
                : filtroNET.TipoSituacao;

            var agrupamentos = new List<NET.AgrupamentoCard>();
            foreach (LocalTrabalhoCard registro in Le<LocalTrabalhoCard>("Ferias"))
            {
                // The department and the cost centre filters must both accept the record. A
                // missing department or cost centre is passed on as a null id and code.
                if (!NoLocal(registro.Departamento?.Id, registro.Departamento?.Codigo, filtroNET.Departamentos, filtroNET.ListaCodigoDepartamentos) ||
                    !NoLocal(registro.CentroCusto?.Id, registro.CentroCusto?.Codigo, filtroNET.CentrosCustos, filtroNET.ListaCodigoCentroCustos))
                    continue;

                // A record without an employee gets an empty one, so its fields can be read below
                // without null checks.
                FuncionarioCard funcionario = registro.Funcionario ?? new FuncionarioCard();
                NET.TipoSituacaoCard situacao;
                DateTime data;
                // A scheduled start takes precedence over the balance: once InicioConcessao is
                // set, Saldo and DataLimiteConcessao are not looked at.
                if (funcionario.InicioConcessao > DateTime.MinValue)
                {
                    // Vacation already begun or taken is no longer due.
                    if (funcionario.InicioConcessao <= hoje)
                        continue;
                    situacao = NET.TipoSituacaoCard.Programadas;
                    data = funcionario.InicioConcessao;
                }
                else if (funcionario.Saldo <= 0)
                    continue;
                else
                {
                    // Only a limit before today counts as overdue; a limit falling on today is
                    // still coming due.
                    situacao = funcionario.DataLimiteConcessao < hoje ? NET.TipoSituacaoCard.Vencidas : NET.TipoSituacaoCard.AVencer;
                    data = funcionario.DataLimiteConcessao;
                }
                // Overdue vacations skip the period bound and always show. For example, with the
                // 30-day period, a limit 200 days past is still listed, while a scheduled start 40
                // days ahead is not.
                if ((situacoes & situacao) == 0 || (situacao != NET.TipoSituacaoCard.Vencidas && data > limite))
                    continue;

                agrupamentos.Add(new NET.AgrupamentoCard
                {
                    Data = data,
                    LocalTrabalho = new List<NET.LocalTrabalhoCard> { ConverteLocalTrabalho(registro, funcionario, situacao) }
                });
            }

            // Overdue dates lie before today and the other two situations fall on or after it, so
            // after this ascending sort all overdue groups come first.
            feriasCard.Agrupamentos = agrupamentos.OrderBy(a => a.Data).ToList();
            // Each group was built with exactly one work location, so index 0 always exists; the
            // counts cover only the records that passed the filters.
            feriasCard.Vencidas = agrupamentos.Count(a => a.LocalTrabalho[0].TipoSituacaoFerias == NET.TipoSituacaoCard.Vencidas);
            feriasCard.Avencer = agrupamentos.Count(a => a.LocalTrabalho[0].TipoSituacaoFerias == NET.TipoSituacaoCard.AVencer);
            feriasCard.Programadas = agrupamentos.Count(a => a.LocalTrabalho[0].TipoSituacaoFerias == NET.TipoSituacaoCard.Programadas);
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The filter the user last searched with, or the default one.
        /// </summary>
        public void BuscaFiltro(ref NET.FiltroRetornoFerias filtroRetorno)
        {
            // When nothing was saved, the caller's value is kept.
            filtroRetorno = LeFiltro<NET.FiltroRetornoFerias>() ?? filtroRetorno;
        }

        #endregion

        #region Áreas privadas :

        /// <summary>
        /// A missing branch, department or cost centre becomes an empty one, as the grouping
        /// reads their ids.
        /// </summary>
        private static NET.LocalTrabalhoCard ConverteLocalTrabalho(LocalTrabalhoCard registro, FuncionarioCard funcionario, NET.TipoSituacaoCard situacao)
        {
            FilialCard filial = registro.Filial ?? new FilialCard();
            DepartamentoCard departamento = registro.Departamento ?? new DepartamentoCard();
            CentroCustoCard centroCusto = registro.CentroCusto ?? new CentroCustoCard();
            // Saldo is converted to decimal for the Model; the remaining values are copied as they
            // are.
            return new NET.LocalTrabalhoCard
            {
                TipoSituacaoFerias = situacao,
                Filial = new NET.FilialCard { Id = filial.Id, Nome = filial.Nome },
                Departamento = new NET.DepartamentoCard { Id = departamento.Id, Codigo = departamento.Codigo, Classificacao = departamento.Classificacao, Descricao = departamento.Descricao, Inativo = departamento.Inativo },
                CentroCusto = new NET.CentroCustoCard { Id = centroCusto.Id, Codigo = centroCusto.Codigo, Classificacao = centroCusto.Classificacao, Nome = centroCusto.Nome, Inativo = centroCusto.Inativo, Historico = centroCusto.Historico },
                FuncionarioCard = new NET.FuncionarioCard
                {
                    Id = funcionario.Id,
                    Nome = funcionario.Nome,
                    InicioConcessao = funcionario.InicioConcessao,
                    TerminoConcessao = funcionario.TerminoConcessao,
                    Saldo = (decimal)funcionario.Saldo,
                    DataLimiteConcessao = funcionario.DataLimiteConcessao,
                    InicioPeriodo = funcionario.InicioPeriodo,
                    TerminoPeriodo = funcionario.TerminoPeriodo
                }
            };
        }

        #endregion

    }
}
