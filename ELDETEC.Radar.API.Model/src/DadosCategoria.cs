namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe que representa os filtros
    /// </summary>
    public class DadosCategoria
    {
        /// <summary>
        /// Primeira Categoria da pesquisa
        /// </summary>
        public string Categoria1 { get; set; }

        /// <summary>
        /// Segunda Categoria da pesquisa
        /// </summary>
        public string Categoria2 { get; set; }

        /// <summary>
        /// Terceira Categoria da pesquisa
        /// </summary>
        public string Categoria3 { get; set; }
    }
}
