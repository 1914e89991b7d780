/*
 * Carries one ContratoTrabalho entry for an employee, with its Tipo, its dates, organisational
 * references and a permission flag, and turns Tipo into a display label through GetDescricaoTipo.
 */
using System;
using ELDETEC.Radar.API.Model.FP.Ferias;


namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{
    public class ContratoTrabalhoCard  
    {
        public TipoContratoTrabalhoCard Tipo { get; set; }

        public DateTime Data { get; set; }

        public DateTime DataProrrogacao { get; set; }

        public string TipoDescricao { get; set; }

        public string Empregado { get; set; }

        public uint? IdEmpregado { get; set; }

        public DepartamentoCard Departamento { get; set; }

        public CentroCustoCard CentroCusto { get; set; }
        
        public bool TemPermissao { get; set; }

        public FilialCard Filial { get; set; }

        public string TipoVencimento { get; set; }

        /// <summary>
        /// Returns the fixed Portuguese label for Inicial or Prorrogacao. Any other value,
        /// including a cast integer that matches no member, gets the not-found text rather than an
        /// exception. FiltroRetornoAvisosVencimentos uses this to name contract items.
        /// </summary>
        public static string GetDescricaoTipo(TipoContratoTrabalhoCard tipo)
        {
            switch (tipo)
            {
                case TipoContratoTrabalhoCard.Inicial:
                    return "Contrato de Trabalho - Inicial";
                case TipoContratoTrabalhoCard.Prorrogacao:
                    return "Contrato de Trabalho - Prorrogação";
                default:
                    return "Descrição não encontrada";
            }
        }


    }
}
