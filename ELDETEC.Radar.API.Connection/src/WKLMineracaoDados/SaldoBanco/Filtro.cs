/*
 * Balance filter with a signed-byte ConsiderarDisponibilidadesPosteriores and an unsigned
 * TipoData, unlike the Boolean and Int32 in DadosFiltroSaldoBanco.
 */
using System;
using System.Collections.Generic;

namespace WKLMineracaoDados.SaldoBanco
{
    public class Filtro
    {
        public String PeriodoInicial;
        public String PeriodoFinal;
        public UInt32 TipoData;
        public SByte ConsiderarDisponibilidadesPosteriores;
        public List<UInt32> Contas;
    }
}
