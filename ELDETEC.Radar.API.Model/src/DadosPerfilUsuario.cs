namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// User profile; the lowercase member names are kept as written, so their serialized names
    /// follow them.
    /// </summary>
    public class DadosPerfilUsuario
    {
        public uint id { get; set; }
        public string nomeCompleto { get; set; }
        public string emailPessoal { get; set; }
        public string dddCelular { get; set; }
        public string nroCelular { get; set; }
        public string idTelegram { get; set; }
        public string foto { get; set; }
        public string nomeFoto { get; set; }
        /// <summary>
        /// Password carried as plain text in this contract.
        /// </summary>
        public string senha { get; set; }
        public string outrasComunicacoes { get; set; }
        /// <summary>
        /// May be null; no instance is created by default.
        /// </summary>
        public DadosPerfilUsuarioOpcoes setor { get; set; }
        public DadosPerfilUsuarioOpcoes cargo { get; set; }
        /// <summary>
        /// Unsigned and defaults to 0, while receberComunicacoes uses null to mean "not sent".
        /// </summary>
        public uint comunicacoes { get; set; }
        public bool? receberComunicacoes { get; set; }
    }

    /// <summary>
    /// DTO que agrupa vários códigos do Radar em uma 
    /// determinada tabela/campo
    /// </summary>
    public class DadosPerfilUsuarioOpcoes
    {
        /// <summary>
        /// Construtor sem parâmetros da classe DadosPerfilUsuarioOpcoes
        /// </summary>
        public DadosPerfilUsuarioOpcoes() { }

        /// <summary>
        /// Construtor da classe DadosPerfilUsuarioOpcoes
        /// </summary>
        /// <param name="desc">Descrição da opção</param>
        /// <param name="val">Valor da opção</param>
        public DadosPerfilUsuarioOpcoes(string desc, int val)
        {
            // Stores the arguments exactly as given.
            descricao = desc;
            valor = val;
        }
        /// <summary>
        /// Descrição da opção que será apresentada
        /// </summary>
        public string descricao { get; set; }
        /// <summary>
        /// Valor da opção
        /// </summary>
        public int valor { get; set; }
    }
}
