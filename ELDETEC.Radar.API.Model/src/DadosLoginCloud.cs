namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Dados do Login através que será autenticado o usuário no ambiente Cloud.
    /// Deverão ser utilizados para a identificação do usuário na base master e então ser usado o apelido para validar o login, 
    /// através do método tradicional (usuário + senha) no ambiente do cliente.
    /// </summary>
    public class DadosLoginCloud
    {
        /// <summary>
        /// Usuário para efetuar o login
        /// </summary>
        public string Usuario { get; set; }

        /// <summary>
        /// Senha do usuário para efetuar o login
        /// </summary>
        public string Senha { get; set; }

        /// <summary>
        /// Empresa a ser apresentada na tela de Login
        /// </summary>
        public string Empresa { get; set; }

        /// <summary>
        /// Informações do terminal
        /// </summary>
        public DadosTerminal Terminal { get; set; }
    }
}
