/*
 * Plain record of two unsigned 32-bit dates, a signed 64-bit value and two byte flags, one of them
 * signed.
 */
using System;

namespace WKLMineracaoDados.ContasRecPag
{
    public class DadosBaixa
    {
        public UInt32 DataLancamentoBaixa;
        public UInt32 DataDisponibilidade;
        public Int64 ValorBaixa;
        public SByte BaixaAgendada;
        public byte BaixaConfirmada;

        public DadosBaixa()
        {

        }
    }
}
