/*
 * Plain filter: a period string, two date strings and a list of formula ids.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados.AnaliseEconomico
{
    public class Filtro
    {
        public string Periodo;
        public string DataInicial;
        public string DataFinal;

        public List<uint> ListaIDFormulas;

        // Construtor
        public Filtro() { }
    }
}
