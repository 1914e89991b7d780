/*
 * Plain filter fields: unsigned Conta and Nivel, a single Periodo string and two pairs of range
 * strings; nothing here checks that they agree.
 */
using WKSFiltro;

namespace API.CN.SaldoDRE
{
    public class FiltroDetalhadoGraficoCLI
    {
        public uint Conta;
        public uint Nivel;
        public string Periodo;
        public string PeriodoInicial;
        public string PeriodoFinal;
        public string PeriodoInicialComparado;
        public string PeriodoFinalComparado;

        public FiltroDetalhadoGraficoCLI() { }
    }
}
