/*
 * Reply shapes for Pedido cards. Card holds detail rows, the late count with the keys of late
 * entries, current and previous Total blocks, and paging data. Total gathers counts, cycle figures
 * and Decimal sums, PrecoMedio and Conversao.
 */
using System;
using System.Collections.Generic;
using WKLMineracaoDados.Paginacao;

namespace WKLMineracaoDados.Pedido
{
    public class Total
    {
        public UInt32 QuantidadePedidosFaturados;
        public UInt32 QuantidadePedido;
        public UInt32 QuantidadeDiasCiclo;
        public UInt32 TempoCiclo;
        public Decimal SomatorioValoresFaturados;
        public Decimal SomatorioValorTotal;
        public Decimal PrecoMedio;
        public Decimal Conversao;
    }

    public class CardDetalhes
    {
        public Decimal ValorPedido;
        public UInt32 DataEntrega;
        public UInt32 DataEmissao;
        public String NomeCliente;
        public String CodigoPedido;
        /// <summary>
        /// ChavePedido is text here, while Pedido.Dados keeps it as UInt32.
        /// </summary>
        public String ChavePedido;
        public Boolean AtendidoComAtraso;
        public SByte Situacao;
    }

    public class Card
    {
        public List<CardDetalhes> Detalhes;
        public UInt32 QuantidadeAtrasados;
        public List<UInt32> ChavesAtrasados;
        public Total TotalDetalhe;
        public Total TotalDetalheAnterior;
        public DadosPaginacao Paginacao;
    }
}
