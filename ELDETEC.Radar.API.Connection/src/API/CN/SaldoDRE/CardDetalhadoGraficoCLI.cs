/*
 * Two plain classes for chart data: each CardDetalhadoGraficoCLI has a label and a list of
 * CardDetalhadoGraficoValorCLI points, and each point carries Ano, Label and Valor.
 */
using System.Collections.Generic;

namespace API.CN.SaldoDRE
{
    public class CardDetalhadoGraficoValorCLI
    {
        public uint Ano;
        public string Label;
        public long Valor;

        public CardDetalhadoGraficoValorCLI() { }
    }

    public class CardDetalhadoGraficoCLI
    {
        public string Label;
        public List<CardDetalhadoGraficoValorCLI> Valores;

        public CardDetalhadoGraficoCLI() { }
    }
}
