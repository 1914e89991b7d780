/*
 * Carries the filter for receivable and payable listings, with paging that falls back to fixed
 * defaults, a period with flags for today, uint codes, a title type, ordering and account list,
 * plus a description and value pair for option items.
 */
using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    public class DadosCardFiltroContasReceberPagar
    {
        /// <summary>
        /// Protected, so derived filters can reuse the same defaults: page 1 with 15 items.
        /// </summary>
        protected const Int32 DEFAULT_QTDE_ITENS = 15;
        protected const Int32 DEFAULT_NUM_PAGINA = 1;

        /// <summary>
        /// Property initializers run before an object initializer, so values a caller sets
        /// explicitly replace these defaults.
        /// </summary>
        public Int32 NumPagina { get; set; } = DEFAULT_NUM_PAGINA;
        public Int32 QtdItens { get; set; } = DEFAULT_QTDE_ITENS;

        public string PeriodoInicial { get; set; }
        public string PeriodoFinal { get; set; }
        public uint Situacao { get; set; }
        public uint Natureza { get; set; }
        public uint TipoData { get; set; }
        public uint SituacaoTitulo { get; set; }
        public ETipoTitulo TipoTitulo { get; set; }
        public Int32 Ordenacao { get; set; }
        public bool EhHojePeriodoInicial { get; set; }
        public bool EhHojePeriodoFinal { get; set; }
        /// <summary>
        /// No initializer, so this stays null until assigned.
        /// </summary>
        public List<UInt32> Contas { get; set; }
    }

    public class DadosCardItemFiltroContasReceberPagar
    {
        /// <summary>
        /// Both values are required here, since this class has no parameterless constructor.
        /// </summary>
        public DadosCardItemFiltroContasReceberPagar(string desc, Int32 val)
        {
            Descricao = desc;
            Valor = val;
        }

        public string Descricao { get; set; }
        public Int32 Valor { get; set; }
    }
}
