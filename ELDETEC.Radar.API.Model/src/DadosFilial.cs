using System.Collections.Generic;


namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe de dados de uma filial
    /// </summary>
    public class DadosFilial
    {
        /// <summary>
        /// Descrição da filial
        /// </summary>
        public string Descricao { get; set; }

        /// <summary>
        /// Ponteiro da filial
        /// </summary>
        public uint Id { get; set; }

        /// <summary>
        /// Indica se a filial está ativa
        /// </summary>
        public bool Ativa { get; set; }

        /// <summary>
        /// filiais Filhas
        /// </summary>
        public List<DadosFilial> Children { get; set; }
    }
}
