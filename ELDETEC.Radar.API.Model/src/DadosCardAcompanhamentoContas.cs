/*
 * Defines one account row, made of description, value, number and classification text plus the
 * EhContaTitulo flag, and a list wrapper that inherits TipoCard from CardBaseNET.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    public class DadosCardAcompanhamentoContas
    {
        public uint Id { get; set; }
        public string Descricao { get; set; }
        /// <summary>
        /// Valor is a string, so sums or comparisons need parsing first.
        /// </summary>
        public string Valor { get; set; }
        public string NumeroConta { get; set; }
        public string Classificacao { get; set; }
        public bool EhContaTitulo { get; set; }
    }

    public class DadosListaCardAcompanhamentoContas : CardBaseNET
    {
        public List<DadosCardAcompanhamentoContas> Dados { get; set; }
    }
}
