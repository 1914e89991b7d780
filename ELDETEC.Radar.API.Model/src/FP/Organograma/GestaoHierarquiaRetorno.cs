/*
 * Flattened per-employee shape sent to the front end, filled by Organograma.ConverterHierarquia
 * from a GestaoHierarquia.
 */
using System;

namespace ELDETEC.Radar.API.Model.FP.Organograma
{
    /// <summary>
    /// Classe que retorna as propriedades mapeadas para usabilidade no front. 
    /// </summary>
    public class GestaoHierarquiaRetorno
    {
        public uint Id { get; set; }
        public string Nome { get; set; }
        public string Cargo { get; set; }
        public string NomeDepartamento { get; set; }
        public string NomeCentroCusto { get; set; }
        public ushort IdFilial {  get; set; }   
        /// <summary>
        /// True only when the source HistoricoTermino is DateTime.MinValue, meaning no end date was
        /// set.
        /// </summary>
        public bool IsActive { get; set; }
        /// <summary>
        /// Copied from IdGestor; links each node to its manager's Id.
        /// </summary>
        public uint ReportaseA { get; set; }
        public string Email { get; set; }
        public DateTime Historico { get; set; }
        /// <summary>
        /// Never null when produced by ConverterHierarquia, because a missing BufferFoto becomes an
        /// empty array.
        /// </summary>
        public byte[] Foto { get; set; }
        public string NomeGestor { get; set; }
        public string CargoGestor { get; set; }
    }
}
