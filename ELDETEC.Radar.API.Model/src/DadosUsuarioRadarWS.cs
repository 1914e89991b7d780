namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Dados de usuário a ser enviado na requisição de identificação de serviços web Radar
    /// </summary>
    public class DadosUsuarioRadarWS
    {
        /// <summary>
        /// Construtor padrão da classe
        /// </summary>
        public DadosUsuarioRadarWS()
        {
            // Repeats the property initialisers for Username and Password. It also makes BaseDados
            // and URLWSRadar empty strings, since those have no initialiser.
            Username = "";
            Password = "";
            BaseDados = "";
            URLWSRadar = "";
        } //EOC: DadosUsuarioRadarWS

        /// <summary>
        /// Propriedade contendo o nome de usuário do Radar
        /// </summary>
        public string Username { get; set; } = "";

        /// <summary>
        /// Propriedade contendo a senha do usuário Radar
        /// </summary>
        public string Password { get; set; } = "";

        /// <summary>
        /// Propriedade que representa a base de dados a que o usuário está logado
        /// </summary>
        public string BaseDados { get; set; }

        /// <summary>
        /// Propriedade que representa a URL dos serviços web do Radar
        /// </summary>
        public string URLWSRadar { get; set; }
    } //EOC: DadosUsuarioRadarWS
}
