/*
 * Plain filter fields. Nivel here is a 16-bit unsigned value, narrower than the uint Nivel in
 * API.CN.SaldoDRE.FiltroCLI, so values above 65535 do not fit.
 */
using System;

namespace WKSFiltro.CN.SaldoDRE
{
    public class FiltroCLI
    {
        public UInt16 Nivel;
        public string Periodo;
        public string PeriodoInicial;
        public string PeriodoFinal;
        public Boolean MultiEmpresas;
        public Boolean Comparar;

        public FiltroCLI() { }
    }
}
