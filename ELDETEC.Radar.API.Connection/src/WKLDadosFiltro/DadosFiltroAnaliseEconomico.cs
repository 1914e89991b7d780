/*
 * Plain filter fields: a period string, two date strings and a list of unsigned ids that starts
 * null.
 */
using System.Collections.Generic;

namespace WKLDadosFiltro
{
    public class DadosFiltroAnaliseEconomico
    {
        public string Periodo;
        public string DataInicial;
        public string DataFinal;

        public List<uint> ListaID;

        // Construtor
        public DadosFiltroAnaliseEconomico() { }
    }
}
