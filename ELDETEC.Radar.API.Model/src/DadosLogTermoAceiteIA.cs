namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe referente ao termo de aceite para utilização de recursos de IA
    /// </summary>
    public class DadosLogTermoAceiteIA
    {
        /// <summary>
        /// Apelido do usuário
        /// </summary>
        public string apelido { get; set; }

        /// <summary>
        /// Hostname do terminal em que o usuário estava utilizando para aceitar os termos
        /// </summary>
        public string hostname { get; set; }

        /// <summary>
        /// IP do terminal em que o usuário estava utilizando para aceitar os termos
        /// </summary>
        public string ip { get; set; }
    }
}
