/*
 * Purchase order data: DadosCLI holds header keys and references with a list of items and a list
 * of installments, and each item pairs a product position with a value and a delivery date.
 */
using System;
using System.Collections.Generic;


namespace WKLMineracaoDados.OrdemCompra
{
    public class DadosItemCLI
    {
        public DadosPosicaoProdutoServico PosicaoProduto;
        public Int64 Valor;
        public Int64 DataEntrega;
        public sbyte EhServico;
    }

    public class DadosParcelaCLI
    {
        public Int64 Valor;
        /// <summary>
        /// The payment term is a UInt32 per installment, and Valor is an Int64 whole number, as in
        /// DadosItemCLI.
        /// </summary>
        public UInt32 PrazoPagamento;
    }

    public class DadosCLI
    {
        public List<DadosItemCLI> ListaItem;
        public List<DadosParcelaCLI> ListaParcela;
        public Int64 Chave;
        public Int64 DataEmissao;
        public UInt32 PonteiroClassificacao;
        public UInt32 PonteiroFornecedor;
        public UInt32 PonteiroTransportadora;
        public UInt32 PonteiroComprador;
        public UInt32 PonteiroDepartamento;
        public UInt32 PonteiroUsuarioInclusao;
        public UInt32 PonteiroUsuarioAlteracao;
        public UInt32 PonteiroFilial;
        public Byte IndiceDesatualizado;
        public Byte Frete;
    }
}
