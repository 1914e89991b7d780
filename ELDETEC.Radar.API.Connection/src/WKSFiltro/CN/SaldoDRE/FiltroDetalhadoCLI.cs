/*
 * Like API.CN.SaldoDRE.FiltroDetalhadoCLI, but with an extra Periodo string and a 16-bit Nivel
 * that holds at most 65535.
 */
using System;

namespace WKSFiltro.CN.SaldoDRE
{
    public class FiltroDetalhadoCLI
    {
        public UInt16 Nivel;
        public string Periodo;
        public string PeriodoInicial;
        public string PeriodoFinal;
        public string PeriodoInicialComparado;
        public string PeriodoFinalComparado;

        public FiltroDetalhadoCLI() { }
    }
}
