/*
 * Holds the cash flow filter: period strings, flags choosing which open items and sources to
 * include, an account list, uint codes for periodicity, situation, nature, range and period
 * options, and flags for hiding movements; plus a description and value pair for option items.
 */
using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    public class DadosCardFiltroFluxoCaixa
    {
        public string PeriodoInicial { get; set; }
        public string PeriodoFinal { get; set; }        
        public Boolean IncluirCREEmAberto { get; set; }
        public Boolean IncluirCPAEmAberto { get; set; }
        public Boolean ConsiderarContas { get; set; }
        public Boolean ContasAPagar { get; set; }
        public Boolean ContasAReceber { get; set; }
        public Boolean Tesouraria { get; set; }
        /// <summary>
        /// No initializer, so this stays null until assigned.
        /// </summary>
        public List<UInt32> Contas { get; set; }
        /// <summary>
        /// These are plain uint codes with no range check here, so any value is accepted.
        /// </summary>
        public uint Periodicidade { get; set; }
        public uint Situacao { get; set; }
        public uint Natureza { get; set; }
        public UInt32 RangeInDays { get; set; }
        public UInt32 OpcoesPeriodoInicial { get; set; }
        public UInt32 OpcoesPeriodoFinal { get; set; }
        public Boolean ListarMovimentosContasConsideradas { get; set; }        
        /// <summary>
        /// Each Ocultar flag defaults to false, so nothing is hidden unless a caller sets it.
        /// </summary>
        public bool OcultarTransf { get; set; }
        public bool OcultarTransfFil { get; set; }
        public bool OcultarAplicacaoResgate { get; set; }
        public bool OcultarTransfCC { get; set; }
        public bool OcultarTransfCV { get; set; }
        public bool OcultarPrestacaoContas { get; set; }        
    }

    public class DadosCardItemFiltroFluxoCaixa
    {
        /// <summary>
        /// Both values are required, since this class has no parameterless constructor.
        /// </summary>
        public DadosCardItemFiltroFluxoCaixa(string desc, Int32 val)
        {
            Descricao = desc;
            Valor = val;
        }

        public string Descricao { get; set; }
        public Int32 Valor { get; set; }
    }
}
