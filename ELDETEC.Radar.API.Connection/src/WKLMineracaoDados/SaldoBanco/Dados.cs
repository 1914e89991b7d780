/*
 * One raw balance movement with the same fields as FluxoCaixa.DadosSaldoBanco, plus DataEmissao
 * and DataVencimento as unsigned numbers.
 */
using System;

namespace WKLMineracaoDados.SaldoBanco
{
    public class Dados
    {
        public Int64 Valor;
        public UInt32 DataDisponibilidade;
        public UInt32 DataEmissao;
        public UInt32 DataVencimento;
        public UInt32 PonteiroContaEntrada;
        public UInt32 PonteiroContaSaida;
        public UInt32 PonteiroFilial;
        public UInt32 PonteiroFilialSaida;
        public SByte StatusPrevisao;
        public SByte PonteiroTipoDocumentoTransacao;
    }
}
