/*
 * Holds named payroll cost groups with their monthly values.
 * CustoFolhaCard.AgruparPorLocalTrabalho sums Valor per NomeGrupo and uses the branch, department
 * or cost center to pick the location. It also uses TipoFolha to separate 13th-salary sheets from
 * regular ones.
 */
using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.FP.GrupoCustoFolha
{
    public class GrupoCustoCard
    {
        public string NomeGrupo { get; set; }
        /// <summary>
        /// Initialized to an empty list, so a new group contributes no values instead of failing
        /// when flattened.
        /// </summary>
        public List<GrupoCustoMensalCard> ValoresMensais { get; set; } = new List<GrupoCustoMensalCard>();
        public int Id { get; set; }
    }

    public class GrupoCustoMensalCard
    {
        public DateTime Competencia { get; set; }
        public string Nome { get; set; }
        public ELDETEC.Radar.API.Model.FP.CustoFolha.TipoGrupoRubrica TipoGrupo { get; set; }
        public int Id { get; set; }
        public TipoFolha TipoFolha { get; set; }
        public ELDETEC.Radar.API.Model.FP.Ferias.FilialCard Filial { get; set; }
        public ELDETEC.Radar.API.Model.FP.Ferias.DepartamentoCard Departamento { get; set; }
        public ELDETEC.Radar.API.Model.FP.Ferias.CentroCustoCard CentroCusto { get; set; }
        public decimal Valor { get; set; }
    }
}
