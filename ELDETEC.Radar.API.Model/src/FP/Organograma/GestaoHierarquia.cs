/*
 * Holds one employee's place in the organization chart as received for Organograma, including the
 * manager link; Organograma.ConverterHierarquia maps each instance to a GestaoHierarquiaRetorno.
 */
using System;
using ELDETEC.Radar.API.Model.FP.Ferias;

namespace ELDETEC.Radar.API.Model.FP.Organograma
{
    public class GestaoHierarquia
    {
        public DateTime HistoricoInicio { get; set; }
        /// <summary>
        /// Left at DateTime.MinValue, the record counts as active: IsActive is true in the
        /// converted result.
        /// </summary>
        public DateTime HistoricoTermino { get; set; }
        public uint Id { get; set; }
        public ushort IdFilial { get; set; }
        public string Nome { get; set; }
        public string Email { get; set; }
        public byte[] BufferFoto { get; set; }
        public string Cargo { get; set; }
        public DepartamentoCard Departamento { get; set; }
        public CentroCustoCard CentroCusto { get; set; }
        public uint IdGestor { get; set; }
        public string NomeGestor { get; set; }
        public string CargoGestor { get; set; }
    }
}
