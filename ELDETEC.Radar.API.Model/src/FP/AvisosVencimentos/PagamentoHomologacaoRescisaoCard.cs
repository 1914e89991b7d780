/*
 * Holds one PagamentoHomologacaoRescisao entry: nullable ids and dates for the rescisão and the
 * aviso prévio, a Tipo enum with a separate TipoDescricao text, employee data and a permission
 * flag.
 */
using System;
using ELDETEC.Radar.API.Model.FP.Ferias;


namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{
    public class PagamentoHomologacaoRescisaoCard 
    {
        public uint?  IdRescisao { get; set; }

        public uint?  IdAvisoPrevio { get; set; }

        public TipoPagamentoHomologacaoRescisaoCard Tipo { get; set; }

        /// <summary>
        /// Both dates are nullable, so either one may be absent.
        /// </summary>
        public DateTime? DataAvisoPrevio { get; set; }

        public DateTime? DataRescisao { get; set; }

        public string TipoDescricao { get; set; }

        public string Empregado { get; set; }

        public uint? IdEmpregado { get; set; }

        public DepartamentoCard Departamento { get; set; }

        public CentroCustoCard CentroCusto { get; set; }

        public bool TemPermissao { get; set; }

        public FilialCard Filial { get; set; }

    }
}
