/*
 * Defines a result row per formula, a filter selecting formulas and a period, and a list wrapper
 * that carries TipoCard through CardBaseNET.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    public class DadosCardAnaliseEconomico
    {
        public uint IDFormula { get; set; }
        public string Descricao { get; set; }
        public string Complemento { get; set; }
        public string Valor { get; set; }
    }

    public class DadosCardAnaliseEconomicoFiltro
    {
        /// <summary>
        /// Formulas starts as an empty list, so a filter built without setting it holds no IDs
        /// instead of null.
        /// </summary>
        public List<uint> Formulas { get; set; } = new List<uint>();
        public string Periodo { get; set; }
        public string PeriodoInicial { get; set; }
        public string PeriodoFinal { get; set; }
    }

    public class DadosListaCardAnaliseEconomico : CardBaseNET
    {
        public List<DadosCardAnaliseEconomico> Dados { get; set; }
    }
}
