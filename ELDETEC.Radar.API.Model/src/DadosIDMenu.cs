namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe de menu
    /// </summary>
    public class DadosIDMenu
    {
        /// <summary>
        /// Id da opção de menu
        /// </summary>
        public uint ID { get; set; }
    }
}
