namespace ELDETEC.Radar.API.Model
{
    using System.Collections.Generic;

    /// <summary>
    /// Informações consolidadas de Notificação de uma área
    /// </summary>
    public class DadosNotificacaoArea
    {
        /// <summary>
        /// Notificações atuais
        /// </summary>
        public List<DadosNotificacao> Itens { get; set; }

        /// <summary>
        /// Área relacionada à estas notificações
        /// </summary>
        public string Area { get; set; }
    }
}
