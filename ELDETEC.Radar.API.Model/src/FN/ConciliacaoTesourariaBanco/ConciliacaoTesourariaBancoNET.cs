/*
 * Holds the filter and card shapes for the ConciliacaoTesourariaBanco view. FiltroNET carries a
 * date range, an extracts-only flag and account ids, and FiltroRetornoNET extends it with account
 * codes. The card nests accounts under banks under one content object, next to a list of service
 * execution entries with status and error flags. Dates and percentages are plain strings with no
 * parsing here, and every list starts null until assigned.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.FN.ConciliacaoTesourariaBanco
{
    public class FiltroNET
    {
        public string DataInicial { get; set; }
        public string DataFinal { get; set; }
        public bool VisualizarApenasContasComExtratos { get; set; }
        /// <summary>
        /// Account ids as unsigned numbers; a null or empty list is not given any meaning by this
        /// class.
        /// </summary>
        public List<uint> Contas { get; set; }
    }

    /// <summary>
    /// Inherits every filter field, so the same object carries both the numeric Contas ids and the
    /// string CodigoContas for the same request.
    /// </summary>
    public class FiltroRetornoNET : FiltroNET
    {
        public List<string> CodigoContas { get; set; }
    }

    public class CardContaNET
    {
        public uint Id { get; set; }
        public uint Ponteiro { get; set; }
        public string Nome { get; set; }
        public string Descricao { get; set; }
        /// <summary>
        /// A preformatted string, repeated at account, bank and content level; no level is computed
        /// from another in this code.
        /// </summary>
        public string PorcentagemConciliado { get; set; }
    }

    public class CardBancoNET
    {
        public uint Id { get; set; }
        public string Nome { get; set; }
        public string PorcentagemConciliado { get; set; }

        public List<CardContaNET> Contas { get; set; }
    }

    public class CardExecucaoServicoNET
    {
        public uint Id { get; set; }
        public bool ErroExecucao { get; set; }
        public string NomeConta { get; set; }
        public string MensagemStatus { get; set; }
        public string Status { get; set; }
        public string TipoServico { get; set; }
        public string DataHoraExecucao { get; set; }
    }

    public class CardConteudoNET
    {
        public uint NumeroContas { get; set; }
        public string PorcentagemConciliado { get; set; }
        /// <summary>
        /// A single flag for the whole card, kept beside the per-entry ErroExecucao values in
        /// ExecucoesServicos.
        /// </summary>
        public bool ErroAvisoExecucoesServicos { get; set; }

        public List<CardBancoNET> Bancos { get; set; }

        public List<CardExecucaoServicoNET> ExecucoesServicos { get; set; }
    }

    public class CardNET : CardBaseNET
    {
        public CardConteudoNET Dados { get; set; }
    }

}
