/*
 * Holds the filter for bank balances: period strings with flags for today, a date type code and an
 * account list.
 */
using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    public class DadosCardFiltroSaldoBanco
    {
        public string PeriodoInicial { get; set; }
        public string PeriodoFinal { get; set; }
        public uint TipoData { get; set; }
        public bool EhHojePeriodoInicial { get; set; }
        public bool EhHojePeriodoFinal { get; set; }
        public bool ConsiderarContas { get; set; }
        /// <summary>
        /// Nullable, so a missing value stays distinct from an explicit false.
        /// </summary>
        public Nullable<bool> ConsiderarDisponibilidadesPosteriores { get; set; }
        /// <summary>
        /// No initializer, so this stays null until assigned.
        /// </summary>
        public List<UInt32> Contas { get; set; }
    }
}
