/*
 * Describes a detailed formula result whose composition is a nested list of DadosComposicao rows,
 * each with code, account, classification, percentage and value text, wrapped for output in a
 * CardBaseNET list.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    public class DadosComposicao
    {
        public uint Id { get; set; }
        public string Codigo { get; set; }
        public string Conta { get; set; }
        public string Classificacao { get; set; }
        public string Porcentagem { get; set; }
        public string Valor { get; set; }
    }

    public class DadosCardAnaliseEconomicoDetalhado
    {
        public uint IDFormula { get; set; }
        public string Descricao { get; set; }
        public string Resultado { get; set; }
        public string Complemento { get; set; }
        public string Formula { get; set; }
        /// <summary>
        /// This list has no initializer, so it stays null until assigned, and code reading it must
        /// allow for that.
        /// </summary>
        public List<DadosComposicao> DadosComposicao { get; set; }
    }

    public class DadosListaCardAnaliseEconomicoDetalhado : CardBaseNET
    {
        public List<DadosCardAnaliseEconomicoDetalhado> Dados { get; set; }
    }
}
