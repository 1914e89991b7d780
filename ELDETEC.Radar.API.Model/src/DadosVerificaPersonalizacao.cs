namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Dados de retorno do serviço de verificação de personalizações pendentes
    /// </summary>
    public class DadosVerificaPersonalizacao
    {
        /// <summary>
        /// Indica se existem personalizações feitas pela NET pendentes de validação
        /// </summary>
        public bool PersonalizacaoPendente { get; set; }
    }
}
