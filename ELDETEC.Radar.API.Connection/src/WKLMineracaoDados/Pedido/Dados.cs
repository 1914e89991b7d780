/*
 * One raw Pedido record with Decimal order and billed totals, an Int64 DmcQuemGerou, unsigned
 * dates and keys, and the billing date and time as text. It also holds a signed StatusPedido, a
 * late flag, its client, and the representative, seller and item lists.
 */
using System;
using System.Collections.Generic;
using WKLMineracaoDados.Paginacao;

namespace WKLMineracaoDados.Pedido
{
    public class Dados
    {
        public Decimal ValorTotalPedido;
        public Decimal ValorTotalFaturado;

        public Int64 DmcQuemGerou;
        public UInt32 DataEntrega;
        public UInt32 DataEmissao;

        public String DataHoraFaturamento;

        public UInt32 ChavePedido;
        public UInt32 PonteiroSitServico;
        public UInt32 PonteiroFilial;

        public String CodigoPedido;

        public SByte StatusPedido;

        public Boolean AtendidoComAtraso;

        public ClienteDados Cliente;

        public List<UInt32> ListaRepresentante;
        public List<UInt32> ListaVendedor;
        public List<ItemPedido> ListaItem;
    }
}
