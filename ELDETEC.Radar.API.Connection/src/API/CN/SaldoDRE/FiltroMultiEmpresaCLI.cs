/*
 * Plain filter fields: Nivel, three period strings and the MultiEmpresas flag, with no logic.
 */
using WKSFiltro;

namespace API.CN.SaldoDRE
{
    public class FiltroMultiEmpresaCLI
    {
        public uint Nivel;
        public string Periodo;
        public string PeriodoInicial;
        public string PeriodoFinal;
        public bool MultiEmpresas;

        public FiltroMultiEmpresaCLI() { }
    }
}
