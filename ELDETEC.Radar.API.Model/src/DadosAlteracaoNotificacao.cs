namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe de configuração para as alterações em uma mensagem
    /// </summary>
    public class DadosAlteracaoNotificacao
    {
        /// <summary>
        /// Indica se um deve ser marcado como lido ou não 
        /// </summary>
        public bool? Lida { get; set; }
        /// <summary>
        /// Indica se a mensagem será apenas marcada como excluída
        /// </summary>
        public bool? Excluida { get; set; }
    }

}
