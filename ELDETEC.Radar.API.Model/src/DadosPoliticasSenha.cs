namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe que representa o padrão para as regras de senha
    /// </summary>
    public class DadosPoliticasSenha
    {
        /// <summary>
        /// Construtor sem parâmetros
        /// </summary>
        public DadosPoliticasSenha() { }
        /// <summary>
        /// Construtor utilizando parâmetros
        /// </summary>
        public DadosPoliticasSenha(string descricao, string regex)
        {
            // The regex is stored as text; it is neither compiled nor validated here.
            DescricaoPolitica = descricao;
            RegexPolitica = regex;
        }
        /// <summary>
        /// Descrição da política de senha
        /// </summary>
        public string DescricaoPolitica { get; set; }
        /// <summary>
        /// Expressão regular para liberar a senha dentro do padrão que foi determinado
        /// </summary>
        public string RegexPolitica { get; set; }

    }
}
