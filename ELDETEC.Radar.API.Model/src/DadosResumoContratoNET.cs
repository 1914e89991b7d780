namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Dados do resumo do contrato de serviço com a NET (em termos dos serviços contratados)
    /// </summary>
    public class DadosResumoContratoNET
    {
        /// <summary>
        /// Resumo das operações disponíveis para o tipo de implantação que o cliente dispõe
        /// </summary>
        public string Resumo { get; set; }

        /// <summary>
        /// Indica se o plano é de subscrição Cloud
        /// </summary>
        public bool ContratoSubscricao { get; set; }

        /// <summary>
        /// Indica se o plano é de IAAS (com ponto de presença na NET)
        /// </summary>
        public bool ContratoIAAS { get; set; }
        
        /// <summary>
        /// Indica se o plano é local (sem ponto de presença na NET)
        /// </summary>
        public bool ContratoOnPremise { get; set; }
        
        /// <summary>
        /// Indica se existem personalizações pendentes de validação
        /// </summary>
        public bool PersonalizacaoPendente { get; set; }
    }
}
