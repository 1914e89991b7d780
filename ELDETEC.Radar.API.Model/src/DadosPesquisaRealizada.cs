namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Dados de controle da pesquisa de satisfação que foi realizada pelo cliente
    /// </summary>
    public class DadosPesquisaRealizada
    {
        /// <summary>
        /// Indica se a pesquisa foi adiada pelo cliente
        /// </summary>
        public bool Adiada { get; set; } = false;
    }
}
