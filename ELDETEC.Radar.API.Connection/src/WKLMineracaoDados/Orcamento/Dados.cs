/*
 * One raw Orcamento record with unsigned dates and keys, a signed Status and its client. It holds
 * Decimal totals split by Aprovado, Reprovado, Pendente and Descartado beside ValorTotal, plus
 * ListaRepresentante, ListaVendedor and ListaItem.
 */
using System;
using System.Collections.Generic;
using WKLMineracaoDados.Paginacao;

namespace WKLMineracaoDados.Orcamento
{
    public class Dados
    {
        public UInt32 DataEmissao;
        public UInt32 DataValidade;
        public UInt32 ChaveOrcamento;
        public UInt32 PonteiroFilial;
        public SByte Status;

        public String CodigoOrcamento;

        public ClienteDados Cliente;

        public Decimal ValorTotalAprovado;
        public Decimal ValorTotalReprovado;
        public Decimal ValorTotalPendente;
        public Decimal ValorTotalDescartado;
        public Decimal ValorTotal;

        public List<UInt32> ListaRepresentante;
        public List<UInt32> ListaVendedor;
        public List<ItemOrcamento> ListaItem;
    }
}
