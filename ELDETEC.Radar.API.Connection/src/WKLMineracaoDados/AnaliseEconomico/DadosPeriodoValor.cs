/*
 * Middle level of the formula tree: an unsigned Periodo with its DadosDataValor list.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados.AnaliseEconomico
{
    public class DadosPeriodoValor
    {
        public uint Periodo;

        public List<DadosDataValor> ListaDadosDataValor;

        // Construtor
        public DadosPeriodoValor() { }
    }
}
