/*
 * Summarizes eSocial event status for the dashboard. EsocialCard carries only counters.
 * EsocialCardDetalhado also carries the individual events and groups them first by event type and
 * then by submission deadline, for a drill-down view. Event types are displayed as "S-" followed
 * by the enum's numeric value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ELDETEC.Radar.API.Model.FP.Esocial
{
    public class EsocialCard
    {
        public int AguardandoEnvio { get; set; }
        public int ProcessadosComErro { get; set; }
        public int Inconsistentes { get; set; }
        public int EnviadoComSucesso { get; set; }
        public int Pendentes { get; set; }
        /// <summary>
        /// True if any counter is nonzero, including negative values.
        /// </summary>
        public bool TemDados()
        {
            return this.AguardandoEnvio != 0
                || this.ProcessadosComErro != 0
                || this.Inconsistentes != 0
                || this.EnviadoComSucesso != 0
                || this.Pendentes != 0;
        }
    }

    public class EsocialCardDetalhado
    {
        public int AguardandoEnvio { get; set; }
        public int ProcessadosComErro { get; set; }
        public int Inconsistentes { get; set; }
        public int EnviadoComSucesso { get; set; }
        public int Pendentes { get; set; }
        public List<EventosCard> Eventos { get; set; }

        /// <summary>
        /// Only the event list counts here; nonzero counters with no events still return false.
        /// </summary>
        public bool TemDados()
        {
            if (Eventos == null || Eventos.Count == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Event groups keep the order in which each type first appears, and Ids are numbered 1, 2,
        /// 3 in that order while the list is built. Within each type, deadlines are sorted
        /// ascending, each with its count and events. With a null or empty list the result is
        /// empty.
        /// </summary>
        public List<EventosAgrupados> AgruparPorEventoEPrazo()
        {
            if (this.Eventos == null || this.Eventos.Count == 0)
                return new List<EventosAgrupados>();

            var idAtual = 1;

            return this.Eventos
                .GroupBy(e => e.Evento)
                .Select(grupoEvento => new EventosAgrupados
                {
                    Id = idAtual++,
                    Evento = FormatarEvento(grupoEvento.Key),
                    Quantidade = grupoEvento.Count(),
                    Prazos = grupoEvento
                        .GroupBy(e => e.PrazoDeEnvio)
                        .OrderBy(grupoPrazo => grupoPrazo.Key)
                        .Select(grupoPrazo => new EventosAgrupadosPorPrazo
                        {
                            PrazoDeEnvio = grupoPrazo.Key,
                            Quantidade = grupoPrazo.Count(),
                            Eventos = grupoPrazo
                                .OrderBy(evento => evento.PrazoDeEnvio)
                                .ToList()
                        })
                        .ToList()
                })
                .ToList();
        }

        /// <summary>
        /// Formats the numeric enum value, so a value of 1200 becomes "S-1200". This matches
        /// EventosCard.EventoFormatado.
        /// </summary>
        private string FormatarEvento(TipoRegistroeSocial evento)
        {
            return $"S-{(int)evento}";
        }
    }

    public class EventosCard
    {
        public uint Id { get; set; }
        public ushort IdFilial { get; set; }
        public TipoRegistroeSocial Evento { get; set; }
        public string EventoFormatado => $"S-{(int)Evento}";
        public StatusEventoeSocial Status { get; set; }
        public string Chave { get; set; }
        public DateTime PrazoDeEnvio { get; set; }
    }

    public class EventosAgrupados
    {
        public int Id { get; set; }
        public string Evento { get; set; }
        public int Quantidade { get; set; }
        public List<EventosAgrupadosPorPrazo> Prazos { get; set; }
    }

    public class EventosAgrupadosPorPrazo
    {
        public DateTime PrazoDeEnvio { get; set; }
        public int Quantidade { get; set; }
        public List<EventosCard> Eventos { get; set; }
    }

    public class FiltroEsocial
    {
        public StatusEventoeSocial Status { get; set; }
        /// <summary>
        /// Any status other than Nenhum counts as an active filter.
        /// </summary>
        public bool TemDados()
        {
            return this.Status != StatusEventoeSocial.Nenhum;
        }
    }

}
