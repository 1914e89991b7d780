/*
 * Payable and receivable cards both extend CardTotais, so they carry the same three string totals
 * and the same paging data, and differ only in their detail list type.
 */
using System.Collections.Generic;

namespace WKLMineracaoDados.ContasRecPag
{
    public class CardPagar : CardTotais
    {
        public List<CardPagarDetalhes> Dados;
    }

    public class CardPagarDetalhes : DadosCardContas
    {
        public string Cedente;
        /// <summary>
        /// Pago and PagoNoPrazo are separate flags, so nothing here stops PagoNoPrazo being true
        /// while Pago is false.
        /// </summary>
        public bool Pago;
        public bool PagoNoPrazo;
    }

    public class CardReceber : CardTotais
    {
        public List<CardReceberDetalhes> Dados;
    }

    public class CardReceberDetalhes : DadosCardContas
    {
        public string Sacado;
        public bool Recebido;
        public bool RecebidoNoPrazo;
    }

    public class CardTotais : CardBaseCLI
    {
        public string ValorVencidos;
        public string ValorEmAberto;
        public string ValorRecebidosPagos;
        public WKLMineracaoDados.Paginacao.DadosPaginacao Paginacao;
    }
}
