/*
 * Plain public-field pair: an unsigned count and a signed 64-bit value.
 */
using WKLMineracaoDados;
using WKLMineracaoDados.Paginacao;

namespace API.CM.OrdemCompra
{
    public class CardTotalSimplificadoCLI
    {
        public uint Quantidade;
        public long Valor;
        public CardTotalSimplificadoCLI() { }
    }
}
