/*
 * Indicator filter with string period bounds, a day range, a signed PeriodoInadimplencia and flags
 * marking whether each bound is today.
 */
using System;

namespace WKLDadosFiltro
{
    public class DadosFiltroIndicadores
    {
        // String
        public String PeriodoInicial;
        public String PeriodoFinal;

        // UInt32
        public UInt32 RangeInDays;

        // Int32
        public Int32 PeriodoInadimplencia;

        // Boolean
        public Boolean EhHojePeriodoInicial;
        public Boolean EhHojePeriodoFinal;
    }
}
