/*
 * Wraps a DUIMP query result with its environment, the time of the last SISCOMEX query, the
 * credential validity and the returned entries. ConfiguracaoNET sets the query period and defaults
 * to Ultimos60Dias.
 */
using System.Collections.Generic;


namespace ELDETEC.Radar.API.Model.DF.Duimp
{
    public class ConteudoNet
    {
        public TypeAmbiente TipoAmbiente { get; set; }
        public string? DataHoraUltimaConsultaSISCOMEX { get; set; }
        public bool CredencialValida { get; set; }
        public List<ConteudoDuimpNet> dadosRetorno { get; set; }
    }

    public class ConfiguracaoNET
    {
        public TypePeriodoConsulta TipoPeriodoConsulta { get; set; } = TypePeriodoConsulta.Ultimos60Dias;
    }
}
