namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe de alteração para a configuração de uma notificação
    /// </summary>
    public class DadosAlteracaoConfiguracaoNotificacao
    {
        /// <summary>
        /// Indica se o item de notificação será habilitado para aquele determinado item
        /// </summary>
        public bool Habilitada { get; set; }
    }
}
