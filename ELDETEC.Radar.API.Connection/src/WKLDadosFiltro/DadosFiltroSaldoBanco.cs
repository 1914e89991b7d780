/*
 * Balance filter with an account list and its ConsiderarContas switch, string period bounds with
 * today flags, a signed TipoData and a later-availabilities switch.
 */
using System;
using System.Collections.Generic;

namespace WKLDadosFiltro
{
    public class DadosFiltroSaldoBanco
    {
        public List<UInt32> Contas;
        public String PeriodoInicial;
        public String PeriodoFinal;
        public Int32 TipoData;
        public Boolean EhHojePeriodoInicial;
        public Boolean EhHojePeriodoFinal;
        public Boolean ConsiderarContas;
        public Boolean ConsiderarDisponibilidadesPosteriores;
    }
}
