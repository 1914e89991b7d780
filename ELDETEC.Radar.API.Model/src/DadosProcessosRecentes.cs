using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Dados de processos recentes
    /// </summary>
    public class DadosProcessosRecentes
    {
        /// <summary>
        /// Construtor da classe de dados
        /// </summary>
        public DadosProcessosRecentes() { }

        /// <summary>
        /// Ponteiro do usuário que tem menus marcados como recentes
        /// </summary>
        public uint Usuario { get; set; }

        /// <summary>
        /// Lista de ponteiros de menus do Radar
        /// </summary>
        public List<uint> Menus { get; set; }
    }
}
