/*
 * Defines Indicador as a performance code with current and previous decimal values, and a
 * CardBaseNET card holding four named indicators.
 */
using System;

namespace ELDETEC.Radar.API.Model
{
    public class Indicador
    {
        public Int32 Desempenho { get; set; }
        /// <summary>
        /// Decimal here, unlike the string values on the other cards, so callers can compute with
        /// them directly.
        /// </summary>
        public Decimal Valor { get; set; }
        public Decimal ValorAnterior { get; set; }
    }

    public class DadosCardIndicadores : CardBaseNET
    {
        public Indicador MediaPrazoRecebimentos { get; set; }
        public Indicador MediaPrazoPagamentos { get; set; }
        public Indicador MediaAtrasoRecebimentos { get; set; }
        public Indicador Inadimplencia { get; set; }
    }
}
