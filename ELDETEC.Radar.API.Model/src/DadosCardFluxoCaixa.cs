/*
 * Card payload with start and end dates and the money amounts, all kept as strings, inheriting
 * TipoCard from CardBaseNET.
 */
namespace ELDETEC.Radar.API.Model
{
    public class DadosCardFluxoCaixa : CardBaseNET
    {
        public string DataInicial { get; set; }
        public string DataFinal { get; set; }
        public string SaldoInicial { get; set; }
        public string TotalReceber { get; set; }
        public string TotalPagar { get; set; }
        public string Saldo { get; set; }
        /// <summary>
        /// Values are already strings, so this type does no arithmetic between them.
        /// </summary>
        public string SaldoFinal { get; set; }
    }
}
