/*
 * Same shape as DadosFiltroAnaliseEconomico, plus a second pair of date strings for the compared
 * range; there is no logic.
 */
using System.Collections.Generic;

namespace WKLDadosFiltro
{
    public class DadosFiltroComparadoAnaliseEconomico
    {
        public string Periodo;
        public string DataInicial;
        public string DataFinal;
        public string DataComparadoInicial;
        public string DataComparadoFinal;

        public List<uint> ListaID;

        // Construtor
        public DadosFiltroComparadoAnaliseEconomico() { }
    }
}
