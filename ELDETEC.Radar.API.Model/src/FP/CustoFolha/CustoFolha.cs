/*
 * Builds the payroll cost chart data and the filter that requests it. CustoFolhaCard holds cost
 * groups, each with monthly values. AgruparPorLocalTrabalho turns those values into one series per
 * work location, with one dictionary per period. In each dictionary, "data" holds the period label
 * and every other key is a group name mapped to its summed value. FiltroCustoFolha chooses whether
 * locations are branches, departments or cost centers, and limits the period and units.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ELDETEC.Radar.API.Model.FP.CustoFolha
{
    public class CustoFolhaCard
    {
        public List<ELDETEC.Radar.API.Model.FP.GrupoCustoFolha.GrupoCustoCard> Grupos { get; set; }

        public bool TemDados()
        {
            return this.Grupos != null && this.Grupos.Count > 0;
        }

        /// <summary>
        /// Works in four steps: flatten every monthly value across groups, group by location,
        /// period and sheet kind, build one dictionary per group, then order chronologically and
        /// split by location. With no groups it returns an empty list.
        /// </summary>
        public List<AgrupamentoPorLocalTrabalho> AgruparPorLocalTrabalho(FiltroCustoFolha filtro)
        {
            if (this.Grupos == null || this.Grupos.Count == 0)
                return new List<AgrupamentoPorLocalTrabalho>();

            return this.Grupos
                .SelectMany(grupo => grupo.ValoresMensais.Select(vm => new
                {
                    NomeGrupo = grupo.NomeGrupo,
                    Valor = vm.Valor,
                    Competencia = vm.Competencia,
                    TipoFolha = vm.TipoFolha,
                    NomeLocal = filtro.TipoLocalTrabalho switch
                    {
                        Ferias.FiltroTipoLocalTrabalhoCard.Departamento => vm.Departamento?.Descricao ?? "Sem Departamento",
                        Ferias.FiltroTipoLocalTrabalhoCard.CentroCusto => vm.CentroCusto?.Nome ?? "Sem Centro de Custo",
                        Ferias.FiltroTipoLocalTrabalhoCard.Nenhum or Ferias.FiltroTipoLocalTrabalhoCard.Geral => vm.Filial?.Nome ?? "Sem Filial",
                        _ => "Indefinido"
                    } 
                }))
                .GroupBy(x => new { x.NomeLocal, x.Competencia, Ordem = x.TipoFolha == ELDETEC.Radar.API.Model.FP.GrupoCustoFolha.TipoFolha.Integral13 ? 1 : 0 })
                .Select(g =>
                {
                    // A 13th-salary sheet shares its competência with a regular month, so it is
                    // shifted one day later to sort right after that month. For example,
                    // competência month 12 produces the regular entry first and then the 13th
                    // entry.
                    var competenciaOrdenada = g.Key.Competencia;
                    if (g.Key.Ordem == 1)
                    {
                        competenciaOrdenada = competenciaOrdenada.AddDays(1);
                    }

                    // The label is "MM/yy" for regular sheets and "13/yy" for Integral13. A
                    // competência in month 12 of year 24 therefore yields "12/24" and "13/24".
                    var dadosMensais = new Dictionary<string, object>
                    {
                        ["data"] = g.Key.Ordem == 1
                            ? $"13/{g.Key.Competencia:yy}"
                            : g.Key.Competencia.ToString("MM/yy")
                    };

                    // Values of the same group in the same location and period are added, so two
                    // entries of 100 and 50 give 150 under that group's name.
                    foreach (var grupo in g.GroupBy(x => x.NomeGrupo))
                    {
                        dadosMensais[grupo.Key] = grupo.Sum(x => x.Valor);
                    }

                    return new
                    {
                        NomeLocal = g.Key.NomeLocal,
                        CompetenciaOrdenada = competenciaOrdenada,
                        Dados = dadosMensais
                    };
                })
                .OrderBy(x => x.CompetenciaOrdenada)
                .GroupBy(x => x.NomeLocal)
                .Select(g => new AgrupamentoPorLocalTrabalho
                {
                    NomeLocalTrabalho = g.Key,
                    Dados = g.Select(x => x.Dados).ToList()
                })
                .ToList();
        }

        public class AgrupamentoPorLocalTrabalho
        {
            public string NomeLocalTrabalho { get; set; }
            public List<Dictionary<string, object>> Dados { get; set; }
        }
    }

    public class CustoFolhaAgrupamento
    {
        public string NomeLocalTrabalho { get; set; }
        public Dictionary<string, object> Dados { get; set; }
    }

    public class FiltroCustoFolha
    {
        public FiltroTipoPeriodoCard TipoPeriodo { get; set; }
        public ELDETEC.Radar.API.Model.FP.Ferias.FiltroTipoLocalTrabalhoCard TipoLocalTrabalho { get; set; }
        public DateTime? DataInicial { get; set; }
        public DateTime? DataFinal { get; set; }
        public TipoGrupoRubrica Grupos { get; set; }
        public List<ushort> Departamentos { get; set; } = new List<ushort>();
        public List<ushort> CentrosCustos { get; set; } = new List<ushort>();
        public List<string> ListaCodigoDepartamentos { get; set; } = new List<string>();
        public List<string> ListaCodigoCentroCustos { get; set; } = new List<string>();

        /// <summary>
        /// Returns true when any of the four unit lists has entries, or when the period is
        /// Personalizado with at least one bound set. The Grupos value is not considered.
        /// </summary>
        public bool TemDados()
        {
            // Verificar se há departamentos ou centros de custo
            if ((this.Departamentos != null && this.Departamentos.Count > 0) ||
                (this.CentrosCustos != null && this.CentrosCustos.Count > 0) ||
                (this.ListaCodigoDepartamentos != null && this.ListaCodigoDepartamentos.Count > 0) ||
                (this.ListaCodigoCentroCustos != null && this.ListaCodigoCentroCustos.Count > 0))
            {
                return true;
            }

            // Verificar se é período personalizado com datas
            if (this.TipoPeriodo == FiltroTipoPeriodoCard.Personalizado)
            {
                return this.DataInicial.HasValue || this.DataFinal.HasValue;
            }

            return false;
        }
    }

    public class FiltroRetornoCustoFolha : FiltroCustoFolha
    {
    }
}
