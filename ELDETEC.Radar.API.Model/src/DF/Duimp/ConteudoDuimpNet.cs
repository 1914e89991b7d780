/*
 * Shapes one DUIMP entry returned to the client: identifiers, situation, date and channel as
 * strings, the available actions and environment, and two lists of control records. Customs and
 * administrative controls share ConteudoControleAduaneiroAdministrativoDuimpNet, which holds the
 * agency, team, analysis result and conference situation.
 */
using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.DF.Duimp
{
    public class ConteudoControleAduaneiroAdministrativoDuimpNet
    {
        public string? Orgao { get; set; }
        public string? Equipe { get; set; }
        public string? ResultadoAnalise { get; set; }
        public string? SituacaoConferencia { get; set; }
    }

    public class ConteudoDuimpNet
    {
        public UInt64 Id { get; set; }
        public string? NumeroDUIMP { get; set; }
        public string? Situacao { get; set; }
        public string? Responsavel_CPF_despachante_aduaneiro { get; set; }
        public string? Data { get; set; }
        public string? Canal { get; set; }
        public TypeAcao Acoes { get; set; }
        public TypeAmbiente TipoAmbiente { get; set; }
        public List<ConteudoControleAduaneiroAdministrativoDuimpNet>? ControleAduaneiro { get; set; }
        public List<ConteudoControleAduaneiroAdministrativoDuimpNet>? ControleAdministrativo { get; set; }
    }
}
