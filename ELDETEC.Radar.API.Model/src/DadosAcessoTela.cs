namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Dados de utilização de uma tela do sistema
    /// </summary>
    public class DadosAcessoTela
    {
        /// <summary>
        /// Id da tela
        /// </summary>
        public uint ID { get; set; }

        /// <summary>
        /// Nome do componente
        /// </summary>
        public string Component { get; set; }

        /// <summary>
        /// Tipo da opção de menu
        /// </summary>
        public TypeMenu Type { get; set; }

        /// <summary>
        /// Tipo do bloqueio
        /// </summary>
        public TypeLock AccessLock { get; set; }

        /// <summary>
        /// Indica se a empresa atingiu o limite máximo de acessos permitidos
        /// </summary>
        public bool LimiteMaximoAtingido { get; set; }
    }
}
