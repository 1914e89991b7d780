/*
 * Reply shapes for Orcamento cards. CardGeral gathers per-status items, totals, the expired count
 * with keys, and current against previous PrecoMedio and Conversao. CardDetalhado returns Conteudo
 * rows with paging data.
 */
using System;
using System.Collections.Generic;
using WKLMineracaoDados.Paginacao;

namespace WKLMineracaoDados.Orcamento
{
    public class CardItem
    {
        public SByte Status;
        public Decimal Valor;
        public Decimal Porcentagem;
        public UInt32 Quantidade;
    }

    public class CardTotais
    {
        public UInt32 QuantidadeOrcamentos;
        public Decimal ValorTotalOrcamentos;
    }

    public class CardGeral
    {
        public List<CardItem> ListaItem;
        public CardTotais Totais;

        /// <summary>
        /// The count and the ChavesVencidos list are separate fields, so the count is not derived
        /// from the list here.
        /// </summary>
        public UInt32 QuantidadeOrcamentosVencidos;
        public List<UInt32> ChavesVencidos;

        public Decimal PrecoMedio;
        public Decimal PrecoMedioAnterior;

        public Decimal Conversao;
        public Decimal ConversaoAnterior;
    }

    public class Conteudo
    {
        public String NomeCliente;
        public Decimal Valor;
        public String NumeroOrcamento;
        public UInt32 DataEmissao;
        public UInt32 DataValidade;
    }

    public class CardDetalhado
    {
        public List<Conteudo> ListaConteudo;
        public DadosPaginacao Paginacao;
    }
}
