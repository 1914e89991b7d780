using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe de menu
    /// </summary>
    public class DadosMenu
    {
        /// <summary>
        /// Id da opção de menu
        /// </summary>
        public uint ID { get; set; }

        /// <summary>
        /// Nome da opção de menu (das relacionadas) [Caso seja uma opção]
        /// Nome do menu e submenu [Caso seja uma categoria]
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Tipo da opção de menu
        /// </summary>
        public TypeMenu Type { get; set; }

        /// <summary>
        /// Nome do ícone que estará representando o menu
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// Caminho da página a ser apresentada
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Nome do componente
        /// </summary>
        public string Component { get; set; }

        /// <summary>
        /// Argumentos adicionais (nome tipo id)
        /// </summary>
        public List<string> Args { get; set; }

        /// <summary>
        /// Função de página
        /// </summary>
        public string Page { get; set; }

        /// <summary>
        /// Função de container
        /// </summary>
        public string Container { get; set; }

        /// <summary>
        /// Tipo do bloqueio
        /// </summary>
        public TypeLock AccessLock { get; set; }

        /// <summary>
        /// Filhos
        /// </summary>
        public List<DadosMenu> Children { get; set; }

        /// <summary>
        /// Indica se uma opção foi marcada como favorita pelo usuário
        /// </summary>
        public bool Favorite { get; set; }

        /// <summary>
        /// URL de ajuda referente ao menu
        /// </summary>
        public string URLHelp { get; set; }

        /// <summary>
        /// Descrição adicional do menu
        /// </summary>
        public string DescricaoAdicional { get; set; }

        /// <summary>
        /// Caminho adicional do menu
        /// </summary>
        public string CaminhoAdicional { get; set; }

        /// <summary>
        /// Área de negócio do menu para consideração na validação do módulo no bloqueio
        /// </summary>
        public uint ModuloBloqueio { get; set; }

        /// <summary>
        /// Número do módulo (usado no caso da abertura de novas telas com atualização dos logs Menu &amp; TempoUsabilidade)
        /// </summary>
        public uint Modulo { get; set; }

        /// <summary>
        /// Número da área de negócio (usado no caso da abertura de novas telas com atualização dos logs Menu &amp; TempoUsabilidade)
        /// </summary>
        public uint Area { get; set; }
    }
}
