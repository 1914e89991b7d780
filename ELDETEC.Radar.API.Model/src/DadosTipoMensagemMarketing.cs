namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe que representa o tipo de mensagem a ser enviada para o site
    /// </summary>
    public class DadosTipoMensagemMarketing
    {
        /// <summary>
        /// Tipo da Mensagem a ser enviada
        /// </summary>
        public TipoMensagemMarketing IDMensagemMarketing { get; set; }
    }
}
