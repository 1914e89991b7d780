/*
 * Plain filter fields: Nivel plus two pairs of period strings, a base range and a compared range,
 * with no validation.
 */
using WKSFiltro;

namespace API.CN.SaldoDRE
{
    public class FiltroDetalhadoCLI
    {
        public uint Nivel;
        public string PeriodoInicial;
        public string PeriodoFinal;
        public string PeriodoInicialComparado;
        public string PeriodoFinalComparado;

        public FiltroDetalhadoCLI() { }
    }
}
