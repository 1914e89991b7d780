/*
 * Like Filtro in this namespace, with a second pair of date strings for the compared range;
 * neither range is validated.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados.AnaliseEconomico
{
    public class FiltroComparado
    {
        public string Periodo;
        public string DataInicial;
        public string DataFinal;
        public string DataComparadoInicial;
        public string DataComparadoFinal;

        public List<uint> ListaIDFormulas;

        // Construtor
        public FiltroComparado() { }
    }
}
