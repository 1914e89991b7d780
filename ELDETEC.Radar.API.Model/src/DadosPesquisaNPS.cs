namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Dados de controle da pesquisa de satisfação a ser exibida para o cliente
    /// </summary>
    public class DadosPesquisaNPS
    {
        /// <summary>
        /// Indica se a pesquisa deve ser apresentada ao usuário ao fechar o Radar ou não
        /// </summary>
        public bool Apresentar { get; set; } = false;

        /// <summary>
        /// Indica se a pesquisa de satisfação deve ser apresentada apenas com base em uma solicitação por demanda
        /// </summary>
        public bool ApresentarSobDemanda { get; set; } = false;
    }
}
