/*
 * Defines receivable and payable cards: a shared base with overdue, open and settled totals plus
 * paging, and a subclass for each side holding its typed rows built on common title fields.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Totals are strings and are set apart from the rows; nothing here sums Dados into them.
    /// </summary>
    public class DadosCardReceberPagarTotais : CardBaseNET
    {        
        public string ValorVencidos { get; set; }
        public string ValorEmAberto { get; set; }
        public string ValorRecebidosPagos { get; set; }

        public DadosConsultaPaginacao Paginacao { get; set; }
    }

    public class DadosCardReceber : DadosCardReceberPagarTotais
    {        
        public List<DadosCardContasReceber> Dados { get; set; }
    }

    public class DadosCardPagar : DadosCardReceberPagarTotais
    {        
        public List<DadosCardContasPagar> Dados { get; set; }
    }

    /// <summary>
    /// Fields shared by both sides; each subclass adds its party name and a pair of settled and
    /// on-time flags.
    /// </summary>
    public class DadosCardContas
    {
        public string Valor { get; set; }
        public string DataDoTitulo { get; set; }
        public bool Vencido { get; set; }
        public string Origem { get; set; }
        public bool Previsao { get; set; }
    }

    public class DadosCardContasPagar : DadosCardContas
    {
        public string Cedente { get; set; }
        public bool Pago { get; set; }
        /// <summary>
        /// PagoNoPrazo is independent of Pago here, so the two flags can be set in any combination.
        /// </summary>
        public bool PagoNoPrazo { get; set; }
    }

    public class DadosCardContasReceber : DadosCardContas
    {
        public string Sacado { get; set; }
        public bool Recebido { get; set; }
        public bool RecebidoNoPrazo { get; set; }
    }
}
