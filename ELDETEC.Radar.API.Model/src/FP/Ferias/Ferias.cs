/*
 * Models the vacation card: counters of overdue, upcoming and scheduled vacations, plus entries
 * grouped by date and work location, each listing employees. AgruparEmpregados flattens the
 * per-date entries and merges them, either per branch or per cost center and department. It then
 * renumbers them and orders them by vacation situation. The branch, cost center and department
 * cards here are shared by other modules, and FiltroFerias carries the request filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ELDETEC.Radar.API.Model.FP.Ferias
{
    public class FeriasCard
    {
        public int Vencidas { get; set; }
        public int Avencer { get; set; }
        public int Programadas { get; set; }
        public List<AgrupamentoCard> Agrupamentos { get; set; }

        /// <summary>
        /// Returns true only if at least one grouping has a non-empty LocalTrabalho list; groupings
        /// with null lists are skipped.
        /// </summary>
        public bool TemDados()
        {
            if (this.Agrupamentos == null || this.Agrupamentos.Count == 0)
                return false;

            foreach (AgrupamentoCard grupo in this.Agrupamentos)
                if (grupo.LocalTrabalho != null && grupo.LocalTrabalho.Count > 0)
                    return true;

            return false;
        }

        /// <summary>
        /// Rebuilds ferias.Agrupamentos in place and returns the same instance. With porFilial true,
        /// entries merge per branch; otherwise they merge per cost center and department, and
        /// Filial is taken from the first entry.
        /// </summary>
        public FeriasCard AgruparEmpregados(FeriasCard ferias, bool porFilial)
        {
            // A single counter is used across all dates, so LocalTrabalho Ids are unique in the
            // whole result. They are assigned in build order, starting at 0.
            var id = 0;
            var agrupamentoData = ferias.Agrupamentos
                                          .GroupBy(a => a.Data)
                                          .Select(grp => new AgrupamentoCard
                                          {
                                              Data = grp.Key,
                                              LocalTrabalho = grp
                                                                  .SelectMany(a => a.LocalTrabalho)
                                                                  .GroupBy(lt => new
                                                                  {
                                                                      lt.TipoSituacaoFerias,
                                                                      FilialId = porFilial ? lt.Filial.Id : 0,
                                                                      CentroCustoId = porFilial ? 0 : lt.CentroCusto.Id,
                                                                      DepartamentoId = porFilial ? 0 : lt.Departamento.Id
                                                                  })
                                                                  .Select(grpLt =>
                                                                  {
                                                                      return new LocalTrabalhoCard
                                                                      {
                                                                          Id = id++,
                                                                          TipoSituacaoFerias = grpLt.Key.TipoSituacaoFerias,
                                                                          Filial = grpLt.First().Filial,
                                                                          CentroCusto = porFilial ? null : grpLt.First().CentroCusto,
                                                                          Departamento = porFilial ? null : grpLt.First().Departamento,
                                                                          Funcionarios = grpLt.Select(lt => lt.FuncionarioCard).ToList()
                                                                      };
                                                                  })
                                                                  .ToList()
                                          })
                                          .ToList();

            ferias.Agrupamentos = agrupamentoData;
            // The sort runs after Ids are assigned, so Ids no longer follow list order. OrderBy is
            // stable, so entries with the same situation keep their grouping order.
            foreach (var grp in ferias.Agrupamentos)
                grp.LocalTrabalho = grp.LocalTrabalho.OrderBy(lt => lt.TipoSituacaoFerias).ToList();
            return ferias;
        }
    }

    public class FilialCard
    {
        public ushort Id { get; set; }
        public string Nome { get; set; }
    }

    public class CentroCustoCard
    {
        public ushort Id { get; set; }
        public string Codigo { get; set; }
        public string Classificacao { get; set; }
        public string Nome { get; set; }
        public bool Inativo { get; set; }
        public DateTime Historico { get; set; }
    }

    public class DepartamentoCard
    {
        public ushort Id { get; set; }
        public string Codigo { get; set; }
        public string Classificacao { get; set; }
        public string Descricao { get; set; }
        public bool Inativo { get; set; }
    }

    public class FiltroFerias
    {
        public FiltroTipoPeriodoCard TipoPeriodo { get; set; }
        public FiltroTipoLocalTrabalhoCard TipoLocalTrabalho { get; set; }
        public List<ushort> Departamentos { get; set; } = new List<ushort>();
        public List<ushort> CentrosCustos { get; set; } = new List<ushort>();
        public List<string> ListaCodigoDepartamentos { get; set; } = new List<string>();
        public List<string> ListaCodigoCentroCustos { get; set; } = new List<string>();
        public TipoSituacaoCard TipoSituacao { get; set; }

        /// <summary>
        /// Only the Departamentos and CentrosCustos id lists count. The code lists and TipoSituacao
        /// do not make the filter active.
        /// </summary>
        public bool TemDados()
        {
            return (this.Departamentos != null && this.Departamentos.Count > 0) || (this.CentrosCustos != null && this.CentrosCustos.Count > 0);
        }
    }

    public class FiltroRetornoFerias : FiltroFerias
    {
    }
}
