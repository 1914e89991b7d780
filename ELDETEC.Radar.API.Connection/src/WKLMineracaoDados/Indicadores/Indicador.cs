/*
 * One indicator result: a signed Desempenho with current and previous Decimal values.
 */
using System;

namespace WKLMineracaoDados.Indicadores
{
    public class Indicador
    {
        public Int32 Desempenho;
        public Decimal Valor;
        public Decimal ValorAnterior;
    }
}
