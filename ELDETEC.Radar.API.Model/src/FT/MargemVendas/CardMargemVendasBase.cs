/*
 * Shapes the sales margin card and its filter. CardNET holds an item list, a comparison list and
 * an average, all as strings, plus paging. FiltroNET keeps each enum choice in a private field
 * whose setter accepts only declared values. It starts on page 1 with 10 items and ascending
 * order. FiltroRetornoNET adds the code strings that match the selected ids.
 */
using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.FT.MargemVendas
{
	public class ItemCardNET
	{
		public uint			Id { get; set; }
		public string?		Chave { get; set; }
		public string?		Descricao { get; set; }
		public string?		Percentual { get; set; }
	}

	public class CardNET : CardBaseNET
	{
		public List<ItemCardNET>?	    Itens { get; set; }
		public List<ItemCardNET>?	    ItensComparacao { get; set; }
		public string?				    Media { get; set; }
		public DadosConsultaPaginacao?	Paginacao { get; set; }
	}

    public class FiltroNET
    {
		protected const int DEFAULT_NUM_PAGINA = 1;
		protected const int DEFAULT_QTDE_ITENS = 10;

		/// <summary>
		/// Period, analysis and totalization have no initializer, so they start at the default of
		/// their enums.
		/// </summary>
		private ETipoPeriodo      tipoPeriodo;
		private ETipoAnalise      tipoAnalise;
		private ETipoTotalizacao  tipoTotalizacao;
        private ETipoOrdenacao    tipoOrdenacao = ETipoOrdenacao.Ascendente;
		private int               numPagina = DEFAULT_NUM_PAGINA;
		private int               qtdItens = DEFAULT_QTDE_ITENS;

        public ETipoPeriodo TipoPeriodo
        {
            get
            {
                return tipoPeriodo;
            }
            set
            {
                // An undeclared value leaves the current one in place; TipoAnalise,
                // TipoTotalizacao and TipoOrdenacao follow the same rule.
                if (Enum.IsDefined(typeof(ETipoPeriodo), value))
                {
                    tipoPeriodo = value;
                }
            }
        }

        public string? PeriodoInicial { get; set; }
        public string? PeriodoFinal { get; set; }
        public bool Comparar { get; set; }

        public ETipoAnalise TipoAnalise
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

		public ETipoTotalizacao	TipoTotalizacao
        {
			get
			{
				return tipoTotalizacao;
			}
			set
			{
                if (Enum.IsDefined(typeof(ETipoTotalizacao), value))
                {
				    tipoTotalizacao = value;
                }
			}
        }

		public ETipoOrdenacao	  TipoOrdenacao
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
	    /// <summary>
	    /// Page number and page size store any int as given; only the enum properties filter their
	    /// input.
	    /// </summary>
	    public int                NumPagina
	    {
            get { return numPagina ; }
		    set { numPagina = value; }
	    }
	    public int                QtdItens
	    {
		    get { return qtdItens ; }
		    set { qtdItens  = value; }
	    }
		public List<uint>		  Clientes { get; set; } = new List<uint>();
		public List<uint>		  Representantes { get; set; } = new List<uint>();
		public List<uint>		  Vendedores { get; set; } = new List<uint>();
		public List<Cards.Comercial.Produto> Produtos { get; set; } = new List<Cards.Comercial.Produto>();
    }

	public class FiltroRetornoNET : FiltroNET
	{
        public List<string> CodigosClientes { get; set; } = new List<string>();
		public List<string> CodigosRepresentantes { get; set; } = new List<string>();
		public List<string> CodigosVendedores { get; set; } = new List<string>();
		public List<Cards.Comercial.CodigosProduto> CodigosProdutos { get; set; }
            = new List<Cards.Comercial.CodigosProduto>();

	}
}
