namespace ELDETEC.Radar.API.Model
{
    public class DadosPersonalizacao
    {
        /// <summary>
        /// Resumo da situação do cliente no contexto de personalização
        /// </summary>
        public string Resumo { get; set; }

        /// <summary>
        /// Indica se o cliente possui contrato do tipo Subscrição
        /// </summary>
        public bool ContratoSubscricao { get; set; }

        /// <summary>
        /// Indica se o cliente possui contrato do tipo IAAS
        /// </summary>
        public bool ContratoIAAS { get; set; }

        /// <summary>
        /// Indica se o cliente possui contrato do tipo On Premise
        /// </summary>
        public bool ContratoOnPremise { get; set; }

        /// <summary>
        /// Indica se o cliente possui alguma personalização pendente
        /// </summary>
        public bool PersonalizacaoPendente { get; set; }
    }
}
