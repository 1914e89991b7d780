/*
 * Extends the analysis with a second, compared period: the filter adds the compared start and end,
 * and each row pairs Valor with ValorComparado and a variation, wrapped in a CardBaseNET list.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    public class DadosCardAnaliseEconomicoComparadoFiltro
    {
        /// <summary>
        /// Starts empty rather than null, as in the non-compared filter.
        /// </summary>
        public List<uint> Formulas { get; set; } = new List<uint>();
        public string Periodo { get; set; }
        public string PeriodoInicial { get; set; }
        public string PeriodoFinal { get; set; }
        public string PeriodoInicialComparado { get; set; }
        public string PeriodoFinalComparado { get; set; }
    }

    public class DadosCardAnaliseEconomicoComparado
    {
        public uint IDFormula { get; set; }
        public string Descricao { get; set; }
        public string Complemento { get; set; }
        public string Valor { get; set; }
        public string ValorComparado { get; set; }
        public string Variacao { get; set; }
        /// <summary>
        /// This flag is set separately from the Variacao text; nothing here derives one from the
        /// other, so whoever fills the row keeps them consistent.
        /// </summary>
        public bool VariacaoEhPositiva { get; set; }
    }

    public class DadosListaCardAnaliseEconomicoComparado : CardBaseNET
    {
        public List<DadosCardAnaliseEconomicoComparado> Dados { get; set; }
    }
}
