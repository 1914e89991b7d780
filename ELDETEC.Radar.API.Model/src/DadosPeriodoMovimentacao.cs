namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe de período da movimentação
    /// </summary>
    public class DadosPeriodoMovimentacao
    {
        /// <summary>
        /// Período inicial
        /// </summary>
        public string PeriodoInicial { get; set; }

        /// <summary>
        /// Período final
        /// </summary>
        public string PeriodoFinal { get; set; }
    }
}
