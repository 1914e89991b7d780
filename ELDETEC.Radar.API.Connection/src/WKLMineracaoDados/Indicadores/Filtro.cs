/*
 * String period bounds plus PeriodoInadimplencia, unsigned here but signed in
 * DadosFiltroIndicadores.
 */
using System;

namespace WKLMineracaoDados.Indicadores
{
    public class Filtro
    {
        public String PeriodoInicial;
        public String PeriodoFinal;
        public UInt32 PeriodoInadimplencia;
    }
}
