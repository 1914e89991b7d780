/*
 * Plain pair: an unsigned PonteiroFilial and a signed 64-bit value.
 */
namespace WKLMineracaoDados.SaldoAcompanhamentoContas
{
    public class DadosFilialValoresAcompContas
    {
        public uint PonteiroFilial;
        public long Valor;

        // Construtor
        public DadosFilialValoresAcompContas() { }
    }
}
