/*
 * Counts the eSocial events of table EventosESocial per status for the simple card. For the
 * detailed card it also lists the events of one status, or all of them, ordered by send deadline.
 * Both methods read the table once and count from that list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model.FP.Esocial;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// The eSocial card: the events of table EventosESocial (EventosCard rows) counted per status.
    /// </summary>
    public class DominioEsocial: DominioFolhaBase 
    {

        public DominioEsocial(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        public HttpStatusCode BuscaEsocial(ref EsocialCard esocialCard)
        {
            // The counters are always taken over every event, whatever the status filter.
            List<EventosCard> eventos = Le<EventosCard>("EventosESocial");
            esocialCard.Pendentes = Conta(eventos, StatusEventoeSocial.Pendente);
            esocialCard.Inconsistentes = Conta(eventos, StatusEventoeSocial.Inconsistente);
            // Events in the Conferido status are the ones counted as waiting to be sent.
            esocialCard.AguardandoEnvio = Conta(eventos, StatusEventoeSocial.Conferido);
            esocialCard.EnviadoComSucesso = Conta(eventos, StatusEventoeSocial.EnviadoSucesso);
            esocialCard.ProcessadosComErro = Conta(eventos, StatusEventoeSocial.ProcessadoErro);
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The events of the filter's status (all without one), sorted by send deadline, with the
        /// counters of every status.
        /// </summary>
        public HttpStatusCode BuscaEsocialDetalhado(ref FiltroEsocial filtroNET, ref EsocialCardDetalhado esocialCardDetalhado)
        {
            List<EventosCard> eventos = Le<EventosCard>("EventosESocial");
            esocialCardDetalhado.Pendentes = Conta(eventos, StatusEventoeSocial.Pendente);
            esocialCardDetalhado.Inconsistentes = Conta(eventos, StatusEventoeSocial.Inconsistente);
            esocialCardDetalhado.AguardandoEnvio = Conta(eventos, StatusEventoeSocial.Conferido);
            esocialCardDetalhado.EnviadoComSucesso = Conta(eventos, StatusEventoeSocial.EnviadoSucesso);
            esocialCardDetalhado.ProcessadosComErro = Conta(eventos, StatusEventoeSocial.ProcessadoErro);

            StatusEventoeSocial status = filtroNET.Status;
            // A filter without data lists every status. Otherwise only events of filtroNET.Status
            // are listed.
            bool todos = !filtroNET.TemDados();
            // Events are ordered by PrazoDeEnvio, earliest first.
            esocialCardDetalhado.Eventos = eventos.Where(e => todos || e.Status == status).OrderBy(e => e.PrazoDeEnvio).ToList();
            return HttpStatusCode.OK;
        }

        private static int Conta(List<EventosCard> eventos, StatusEventoeSocial status)
        {
            return eventos.Count(e => e.Status == status);
        }
    }

}
