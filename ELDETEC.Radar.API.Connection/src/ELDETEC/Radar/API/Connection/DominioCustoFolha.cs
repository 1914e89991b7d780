using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model.FP.CustoFolha;
using ELDETEC.Radar.API.Model.FP.GrupoCustoFolha;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Payroll cost card. Table CustoFolha holds GrupoCustoMensalCard rows: the value of one rubric
    /// group (TipoGrupo, its Id and Nome) in a competência, payroll type, branch, department and
    /// cost centre.
    /// </summary>
    public class DominioCustoFolha : DominioFolhaBase
    {
        public DominioCustoFolha(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        public HttpStatusCode BuscaCustoFolha(ref FiltroCustoFolha filtroNET, ref CustoFolhaCard custoFolhaCard)
        {
            GravaFiltro(filtroNET);
            custoFolhaCard.Grupos = BuscaGruposCusto(filtroNET);
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The filter the user last searched with, or the default one.
        /// </summary>
        public void BuscaFiltro(ref FiltroRetornoCustoFolha filtroRetorno)
        {
            filtroRetorno = LeFiltro<FiltroRetornoCustoFolha>() ?? filtroRetorno;
        }

        /// <summary>
        /// The monthly cost of each group for the filter the user last searched with: one row per
        /// group, competência and payroll type, summed over the work locations. The card receives
        /// the groups.
        /// </summary>
        public HttpStatusCode BuscaGrupos(CustoFolhaCard custoFolhaCard, ref List<GrupoCustoMensalCard> grupos)
        {
            custoFolhaCard.Grupos = BuscaGruposCusto(LeFiltro<FiltroCustoFolha>() ?? new FiltroCustoFolha());
            grupos = custoFolhaCard.Grupos
                .SelectMany(g => g.ValoresMensais.GroupBy(v => new { v.Competencia, v.TipoFolha }).Select(m => new GrupoCustoMensalCard
                {
                    Id = g.Id,
                    Nome = g.NomeGrupo,
                    TipoGrupo = m.First().TipoGrupo,
                    Competencia = m.Key.Competencia,
                    TipoFolha = m.Key.TipoFolha,
                    Valor = m.Sum(v => v.Valor)
                }))
                .OrderBy(v => v.Competencia).ThenBy(v => v.TipoGrupo)
                .ToList();
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The rows of the period (the last 6 or 12 months up to the current one, the months from
        /// DataInicial to DataFinal, or all without a period), of the chosen groups (all when none)
        /// and of the filter's departments and cost centres, one group per rubric group.
        /// </summary>
        private List<GrupoCustoCard> BuscaGruposCusto(FiltroCustoFolha filtro)
        {
            DateTime mesAtual = Mes(DateTime.Today);
            (DateTime inicio, DateTime fim) = filtro.TipoPeriodo switch
            {
                FiltroTipoPeriodoCard.Ultimos6Meses => (mesAtual.AddMonths(-5), mesAtual),
                FiltroTipoPeriodoCard.Ultimos12Meses => (mesAtual.AddMonths(-11), mesAtual),
                FiltroTipoPeriodoCard.Personalizado => (Mes(filtro.DataInicial ?? DateTime.MinValue), Mes(filtro.DataFinal ?? DateTime.MaxValue)),
                _ => (DateTime.MinValue, DateTime.MaxValue)
            };

            return Le<GrupoCustoMensalCard>("CustoFolha")
                .Where(v => Mes(v.Competencia) >= inicio && Mes(v.Competencia) <= fim &&
                    (filtro.Grupos == TipoGrupoRubrica.Nenhum || (filtro.Grupos & v.TipoGrupo) != 0) &&
                    NoLocal(v.Departamento?.Id, v.Departamento?.Codigo, filtro.Departamentos, filtro.ListaCodigoDepartamentos) &&
                    NoLocal(v.CentroCusto?.Id, v.CentroCusto?.Codigo, filtro.CentrosCustos, filtro.ListaCodigoCentroCustos))
                .GroupBy(v => v.TipoGrupo)
                .OrderBy(g => g.Key)
                .Select(g => new GrupoCustoCard
                {
                    Id = g.First().Id,
                    NomeGrupo = g.First().Nome,
                    ValoresMensais = g.OrderBy(v => v.Competencia).ToList()
                })
                .ToList();
        }

        private static DateTime Mes(DateTime data)
        {
            return new DateTime(data.Year, data.Month, 1);
        }
    }
}
