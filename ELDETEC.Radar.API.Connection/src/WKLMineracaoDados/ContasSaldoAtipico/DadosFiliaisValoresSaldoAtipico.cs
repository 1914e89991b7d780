/*
 * Plain pair: an unsigned PonteiroFilial and a signed 64-bit value.
 */
namespace WKLMineracaoDados.ContasSaldoAtipico
{
    public class DadosFiliaisValoresSaldoAtipico
    {
        public uint PonteiroFilial;
        public long Valor;

        // Construtor
        public DadosFiliaisValoresSaldoAtipico() { }
    }
}
