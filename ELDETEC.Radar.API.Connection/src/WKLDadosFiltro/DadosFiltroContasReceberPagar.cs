/*
 * Plain filter fields: account ids, two period strings, four signed int selectors and two flags.
 * Nothing here ties the flags to the period strings.
 */
using System.Collections.Generic;

namespace WKLDadosFiltro
{
    public class DadosFiltroContasReceberPagar
    {
        public List<uint> Contas;
        public string PeriodoInicial;
        public string PeriodoFinal;
        public int Ordenacao;
        public int TipoData;
        public int Situacao;
        public int Natureza;
        public int SituacaoTitulo;
        public bool EhHojePeriodoInicial;
        public bool EhHojePeriodoFinal;

        public DadosFiltroContasReceberPagar() { }
    }
}
