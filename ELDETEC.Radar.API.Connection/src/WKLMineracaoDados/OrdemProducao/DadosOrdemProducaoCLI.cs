/*
 * One production order as mined for the order card: product position, five Int64 dates,
 * quantities, a unit pointer, a situation code and two flags. Its quantities are Int64, while the
 * card's QtdProgramada, QtdProduzida and Saldo are decimal.
 */
using System;
using WKLMineracaoDados;

namespace WKLMineracaoDados.OrdemProducao
{
    public class DadosOrdemProducaoCLI
    {
        public DadosPosicaoProdutoServico PosicaoProduto;
        public Int64 DataEmissao;
        public Int64 DataLiberacao;
        public Int64 DataProducao;
        public Int64 DataPrevisao;
        public Int64 DataEntrega;
        public Int64 QtdProgramada;
        public Int64 QtdProduzida;
        public Int64 Saldo;
        public Int64 PonteiroUnMedida;
        public UInt16 Situacao;
        public byte FlagTipoItemProduto;
        public byte FlagTipoAtendimento;

    }
}
