/*
 * Shapes the commercial process card and its filter. FiltroNET holds period, analysis, ordering
 * and follow-up choices in private fields whose setters drop undeclared values. It also holds
 * paging that starts at page 1 with 10 items, and id lists of flows, processes, products and
 * services. FiltroRetornoNET adds the code strings for those ids. CardNET returns paged
 * SituacaoCardNET rows with times in minutes and counts as unsigned integers.
 */
using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.FT.ProcessosComerciais
{
    public class FiltroNET
    {
		protected const int DEFAULT_NUM_PAGINA = 1;
		protected const int DEFAULT_QTDE_ITENS = 10;

		/// <summary>
		/// None of the four enum fields, ordering included, has an initializer, so each starts at
		/// its enum's default value.
		/// </summary>
		private ETipoPeriodo           tipoPeriodo;
		private ETipoAnalise           tipoAnalise;
		private ETipoOrdenacao         tipoOrdenacao;
		private ETipoAcompanhamento    tipoAcompanhamento;
		private int                    numPagina = DEFAULT_NUM_PAGINA;
		private int                    qtdItens = DEFAULT_QTDE_ITENS;

		public ETipoPeriodo           TipoPeriodo
		{ 
			get
			{
				return tipoPeriodo; 
			}
			set
			{
                // Enum.IsDefined rejects any number that is not a declared member, so such an
                // assignment is dropped and the previous value stays; the other three enum setters
                // do the same.
                if (Enum.IsDefined(typeof(ETipoPeriodo), value))
                {
				    tipoPeriodo = value;
                }
			}
		}

        public string? PeriodoInicial { get; set; }
        public string? PeriodoFinal { get; set; }

		public ETipoAnalise           TipoAnalise
		{ 
			get
			{
				return tipoAnalise; 
			}
			set
			{
                if (Enum.IsDefined(typeof(ETipoAnalise), value))
                {
				    tipoAnalise = value;
                }
			}
		}

		public ETipoOrdenacao         TipoOrdenacao
		{ 
			get
			{
				return tipoOrdenacao; 
			}
			set
			{
                if (Enum.IsDefined(typeof(ETipoOrdenacao), value))
                {
				    tipoOrdenacao = value;
                }
			}
		}
		public ETipoAcompanhamento    TipoAcompanhamento
		{ 
			get
			{
				return tipoAcompanhamento; 
			}
			set
			{
                if (Enum.IsDefined(typeof(ETipoAcompanhamento), value))
                {
				    tipoAcompanhamento = value;
                }
			}
		}
		public bool                   AgruparSituacoesDeProcessosDiferentes { get; set; }
	    /// <summary>
	    /// Page number and page size store any int as given, zero or negative included.
	    /// </summary>
	    public int                    NumPagina
	    {
		    get { return numPagina ; }
		    set { numPagina = value; }
	    }
	    public int                    QtdItens
	    {
		    get { return qtdItens ; }
		    set { qtdItens  = value; }
	    }
		public List<uint>             Fluxos { get; set; } = new List<uint>();
		public List<uint>             Processos { get; set; } = new List<uint>();
		public List<uint>             Produtos { get; set; } = new List<uint>();
		public List<uint>             Servicos { get; set; } = new List<uint>();
	}

	public class FiltroRetornoNET : FiltroNET
	{
        public List<string> CodigosFluxos { get; set; } = new List<string>();
		public List<string> CodigosProcessos { get; set; } = new List<string>();
		public List<string> CodigosProdutos { get; set; } = new List<string>();
		public List<string> CodigosServicos { get; set; } = new List<string>();
	}

	public class SituacaoCardNET
	{
		public string?		DescricaoSituacao { get; set; }
		public string?		DescricaoProcesso { get; set; }
		public string?		DescricaoFluxo { get; set; }
		public string?		Performance { get; set; }
		/// <summary>
		/// Deadline, averages and totals are whole minutes held as uint, so they cannot be
		/// negative.
		/// </summary>
		public uint			PrazoEmMinutos { get; set; }
		public uint			TempoMedioApontamentoEmMinutos { get; set; }
		public uint			TempoMedioAtrasoEmMinutos { get; set; }
		public uint			TempoTotalAtrasoEmMinutos { get; set; }
		public uint			QuantidadeSituacoesAtrasadas { get; set; }
		public uint			QuantidadeSituacoes { get; set; }
	}

	public class CardNET : CardBaseNET
	{
		public DadosConsultaPaginacao?     Paginacao { get; set; }
        public List<SituacaoCardNET>   Situacoes { get; set; } = new List<SituacaoCardNET>();
    }
}
