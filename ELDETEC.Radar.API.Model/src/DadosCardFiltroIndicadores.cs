/*
 * Holds the indicator filter: a period as start and end strings with flags for today, plus uint
 * values PeriodoInadimplencia and RangeInDays.
 */
using System;

namespace ELDETEC.Radar.API.Model
{
    public class DadosCardFiltroIndicadores
    {
        public string PeriodoInicial { get; set; }
        public string PeriodoFinal { get; set; }
        public UInt32 PeriodoInadimplencia { get; set; }
        public UInt32 RangeInDays { get; set; }
        public bool EhHojePeriodoInicial { get; set; }
        public bool EhHojePeriodoFinal { get; set; }
    }
}
