/*
 * Node holding a value, a 16-bit unsigned Data and a list of DadosValorItem children.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados.AnaliseEconomico
{
    public class DadosDataValor
    {
        public long Valor;
        public ushort Data;

        public List<DadosValorItem> ListaDadosValorItem;

        // Construtor
        public DadosDataValor() { }
    }
}
