using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe referente à quantidade de notificação
    /// </summary>
    public class DadosQuantidadeNotificacao
    {
        /// <summary>
        /// Dados da quantidade total de notificações
        /// </summary>
        public ulong Total { get; set; }
        /// <summary>
        /// Dados da quantidade total de notificações lidas
        /// </summary>
        public ulong TotalLidas { get; set; }
    }
    /// <summary>
    /// Dados referente aos totais de informações de uma 'secao' de notificacoes.
    /// Esta seção pode ser agrupado por: área de negócios ou módulo.
    /// </summary>
    public class DadosNotificacaoTotais
    {
        /// <summary>
        /// Totais dos itens
        /// </summary>
        public DadosQuantidadeNotificacao Quantidade { get; set; }

        /// <summary>
        /// Coleção de totais por área de negócio
        /// </summary>
        public Dictionary<ulong, DadosQuantidadeNotificacao> QtdPorAreaNegocio { get; set; }
    }

    /// <summary>
    /// Page and page size are signed and unchecked, so zero or negative values can reach the
    /// receiver.
    /// </summary>
    public class DadosNotificacaoFiltro
    {
        /// <summary>
        /// Whether counting starts at 0 or 1 is not fixed by this contract.
        /// </summary>
        public long Pagina { get; set; }
        public long ItensPorPagina { get; set; }
    }

    /// <summary>
    /// classes dedicadas á apresentação e interação com as Notificações do NET
    /// </summary>
    public class DadosNotificacao
    {
        /// <summary>
        /// Mensagem/descrição do movimento
        /// </summary>
        public string Descricao { get; set; }

        /// <summary>
        /// Mensagem/descrição adicional a ser apresentada no popup de cada notificação
        /// </summary>
        public string DescricaoAdicional { get; set; }

        /// <summary>
        /// Tipo de movimento que disparou a notificação
        /// </summary>
        public string TipoMovimento { get; set; }
		
        /// <summary>
        /// Tipo da notificação (item ou área de negócio)
        /// </summary>
        public string TipoNotificacao { get; set; }
		
        /// <summary>
        /// Tipo da mensagem inserida (identifica se é interação ou apenas formulário preenchido)
        /// </summary>
        public string TipoInteracaoNovaInterface { get; set; }
        /// <summary>
        /// Data da Notificação
        /// </summary>
        public string DataNotificacao { get; set; }

        /// <summary>
        /// Status apresentado no Grid
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Origem da notificação
        /// </summary>
        public string Origem { get; set; }
        /// <summary>
        /// Ponteiro da notificação
        /// </summary>
        public string ID { get; set; }

		/// <summary>
        /// Ponteiro da notificação do usuário
        /// </summary>
        public string IDNotificacaoUsuario { get; set; }

        /// <summary>
        /// Indica se a notificação foi lida
        /// </summary>
        public bool Lida { get; set; }

        /// <summary>
        /// Indica se a mensagem foi excluída
        /// </summary>
        public bool Excluida { get; set; }
    }
}
