/*
 * Plain filter fields with an unsigned Nivel, two period strings and two flags; nothing here
 * validates them.
 */
using WKSFiltro;

namespace API.CN.SaldoDRE
{
    public class FiltroCLI
    {
        public uint Nivel;
        public string PeriodoInicial;
        public string PeriodoFinal;
        public bool MultiEmpresas;
        public bool Comparar;
        public FiltroCLI() { }
    }
}
