/*
 * Holds one UltimoDiaTrabalhado entry: an optional Id, a Tipo enum with a separate TipoDescricao
 * text, a date, employee data, organisational references and a permission flag.
 */
using System;
using ELDETEC.Radar.API.Model.FP.Ferias;


namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{
    public class UltimoDiaTrabalhadoCard  
    {
        public uint? Id { get; set; }

        public TipoUltimoDiaTrabalhadoCard Tipo { get; set; }

        /// <summary>
        /// Data is non-nullable, so when it is not set it reads DateTime.MinValue.
        /// </summary>
        public DateTime Data { get; set; }

        public string TipoDescricao { get; set; }

        public string Empregado { get; set; }

        public uint? IdEmpregado { get; set; }

        public DepartamentoCard Departamento { get; set; }

        public CentroCustoCard CentroCusto { get; set; }

        public bool TemPermissao { get; set; }

        public FilialCard Filial { get; set; }

    }
}
