namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe de configurações da integração com o sistema WKExplorer
    /// </summary>
    public class DadosWKExplorer
    {
        /// <summary>
        /// Apelido do usuário encriptografado
        /// </summary>
        public string ApelidoCriptografado { get; set; }

        /// <summary>
        /// Hash de integração da NET
        /// </summary>
        public string Hash { get; set; }
    }
}
