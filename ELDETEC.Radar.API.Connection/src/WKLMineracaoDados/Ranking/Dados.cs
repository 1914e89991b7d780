/*
 * One raw invoice record for ranking cards with Decimal totals, an Int64 Dmc, an unsigned date,
 * key and number, and a text ChavePedidoNF. It also holds a 16-bit PonteiroFilial, byte-sized type
 * and status codes, its client, and the representative and seller lists, with products and
 * services in separate item lists.
 */
using System;
using System.Collections.Generic;
using WKLMineracaoDados.Paginacao;

namespace WKLMineracaoDados.Ranking
{
    public class Dados
    {
        public Decimal ValorTotalNotaFiscal;
        public Decimal ValorTotalAPagar;
        public Int64 Dmc;
        public UInt32 DataEmissao;
        public UInt32 ChaveNF;
        public UInt32 NumeroNotaFiscal;

        public String ChavePedidoNF;

        public UInt16 PonteiroFilial;
        public Byte TipoNotaFiscal;
        public Byte StatusNotaFiscal;
        public Byte StatusNFe;
        public Byte StatusNFSe;
        public Byte TipoGravacao;
        public ClienteDados Cliente;
        public List<UInt32> ListaRepresentante;
        public List<UInt32> ListaVendedor;
        public List<ItemFTRanking> ListaItemProduto;
        public List<ItemFTRanking> ListaItemServico;
    }
}
