/*
 * Lists formulas by IDFormula and Nome; unlike the card lists, this wrapper does not derive from
 * CardBaseNET and carries no TipoCard.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    public class DadosFormulasAnaliseEconomico
    {
        public uint IDFormula { get; set; }
        public string Nome { get; set; }
    }

    public class DadosListaFormulasAnaliseEconomico
    {
        public List<DadosFormulasAnaliseEconomico> Dados { get; set; }
    }
}
