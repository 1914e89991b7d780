namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Dados de controle da pesquisa de satisfação do NPS a ser exibida como URL
    /// </summary>
    public class DadosPesquisaNPSURL
    {
        /// <summary>
        /// Nome do arquivo executável do Radar
        /// </summary>
        public string NomeExecutavel { get; set; }

        /// <summary>
        /// Endereço MAC do terminal
        /// </summary>
        public string MacAddress { get; set; }

        /// <summary>
        /// Indica se a pesquisa de satisfação deve ser apresentada apenas com base em uma solicitação por demanda
        /// </summary>
        public bool ApresentarSobDemanda { get; set; } = false;
    }

    /// <summary>
    /// URLs de satisfação a serem exibidas
    /// </summary>
    public class DadosURLNPS
    {
        /// <summary>
        /// URL de pesquisa NPS
        /// </summary>
        public string URLNPS { get; set; }
        /// <summary>
        /// URL de pesquisa de indicação
        /// </summary>
        public string URLIndicacao { get; set; }
    }
}
