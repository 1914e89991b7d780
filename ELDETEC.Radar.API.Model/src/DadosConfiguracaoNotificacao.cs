using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe de retorno de configuração para um ítem (uma única notificação)
    /// </summary>
    public class DadosConfiguracaoNotificacaoItem
    {
        /// <summary>
        /// Nome da configuração
        /// </summary>
        public string Nome { get; set; }
        /// <summary>
        /// Tipo do movimento ao qual a notificação se refere
        /// </summary>
        public string TipoMovimento { get; set; }
        /// <summary>
        /// Ponteiro do item
        /// </summary>
        public uint ID { get; set; }
        /// <summary>
        /// Indica se a notificação estará habilitada para aquele determinado item
        /// </summary>
        public bool Habilitada { get; set; }
    }

    /// <summary>
    /// Classe de retorno de configuração para uma área dentro de uma notificação
    /// </summary>
    public class DadosConfiguracaoNotificacaoArea
    {
		/// <summary>
        /// Nome da configuração
        /// </summary>
        public string Nome { get; set; }
		/// <summary>
        /// Ponteiro da área
        /// </summary>
        public uint ID { get; set; }
		/// <summary>
        /// Indica se a notificação estará habilitada para aquela determinada área
        /// </summary>
        public bool Habilitada { get; set; }
		/// <summary>
        /// Tipo de notificação. Item ou apenas grupo
        /// </summary>
        public string TipoNotificacao { get; set; }
		/// <summary>
        /// Lista de itens  ao qual a área se refere
        /// </summary>
        public List<DadosConfiguracaoNotificacaoItem> Itens { get; set; }
    }

	/// <summary>
    /// Dados de manutenção de Configurações para receber notificações
    /// </summary>
    public class DadosConfiguracaoNotificacao
    {
		/// <summary>
        /// Indica se a notificação estará habilitada para a área de negócio
        /// </summary>
        public bool Habilitada { get; set; }
		/// <summary>
        /// ponteiro da área de negócio
        /// </summary>
        public uint ID { get; set; }
		/// <summary>
        /// Lista de áreas configuradas para esta área de negócio
        /// </summary>
        public List<DadosConfiguracaoNotificacaoArea> Areas { get; set; }
    }
}
