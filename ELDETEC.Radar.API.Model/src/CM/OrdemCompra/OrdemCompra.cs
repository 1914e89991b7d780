/*
 * Shapes the purchase-order cards and their filters as property-only classes. FiltroNET holds
 * product, service and id lists plus an indicator setting. FiltroDetalhadoNET adds paging and a
 * selection list, while FiltroRetornoNET adds code strings but no paging, since it derives from
 * FiltroNET alone. CardSimplificadoNET returns supplier shares, totals, cycle times and late-order
 * keys. CardDetalhadoNET returns a page of orders together with the average delivery time.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.CM.OrdemCompra
{
    public class FiltroIndicadoresNET
    {
        /// <summary>
        /// Defaults to a monthly period compared with the previous period and calculated at the
        /// current date. Because Indicadores starts as a new instance, an untouched FiltroNET still
        /// carries this full setting.
        /// </summary>
        public TypeTipoPeriodo Periodo { get; set; } = TypeTipoPeriodo.Mensal;
        public TypeCompararCom CompararCom { get; set; } = TypeCompararCom.PeriodoAnterior;
        public TypeCalculoIndicador CalcularIndicador { get; set; } = TypeCalculoIndicador.DataAtual;
    }
    public class FiltroNET
    {
        public DadosProduto Produto { get; set; } = new DadosProduto();
        public List<DadosServico> ListaServico { get; set; } = new List<DadosServico>();
        public List<uint> ListaFornecedor { get; set; } = new List<uint>();
        public List<uint> ListaTransportadora { get; set; } = new List<uint>();
        public List<uint> ListaComprador { get; set; } = new List<uint>();
        public FiltroIndicadoresNET Indicadores { get; set; } = new FiltroIndicadoresNET();
    }
    /// <summary>
    /// Adds its own paging defaults of page 1 with 10 items, which are not range-checked.
    /// ListaSelecao starts empty.
    /// </summary>
    public class FiltroDetalhadoNET : FiltroNET
    {
        protected const int DEFAULT_NUM_PAGINA = 1;
        protected const int DEFAULT_QTDE_ITENS = 10;
        public int NumPagina { get; set; } = DEFAULT_NUM_PAGINA;
        public int QtdItens { get; set; } = DEFAULT_QTDE_ITENS;
        public List<uint> ListaSelecao { get; set; } = new List<uint>();
    }
    public class CardFornecedorSimplificadoNET
    {
        public uint Id { get; set; }
        public string Nome { get; set; }
        public string Percentual { get; set; }
        public string PrazoMedio { get; set; }
        public string Valor { get; set; }
        public bool IndiceDesatualizado { get; set; }
        /// <summary>
        /// ListaPonteiroFornecedor is null by default, unlike the lists of the filters.
        /// </summary>
        public List<uint> ListaPonteiroFornecedor { get; set; }
    }
    public class CardTotalSimplificadoNET
    {
        public string Quantidade { get; set; }
        public string Valor { get; set; }
    }
    public class CardCicloSimplificadoNET
    {
        /// <summary>
        /// Atual and Anterior hold the current and previous cycle values as strings. The previous
        /// period's bounds come as strings in PeriodoAnteriorInicial and PeriodoAnteriorFinal.
        /// </summary>
        public string Atual { get; set; }
        public string Anterior { get; set; }
        public string PeriodoAnteriorInicial { get; set; }
        public string PeriodoAnteriorFinal { get; set; }
    }
    public class CardConteudoSimplificadoNET
    {
        public List<CardFornecedorSimplificadoNET> Fornecedores { get; set; }
        public CardTotalSimplificadoNET Total { get; set; }
        public CardCicloSimplificadoNET Ciclo { get; set; }
        /// <summary>
        /// Late-order keys are strings, the same shape as CardOCDetalhadoNET.ChaveOC. Every list
        /// and object member of this class is null until assigned.
        /// </summary>
        public List<string> ListaChaveOCAtrasada { get; set; }
    }
    public class CardSimplificadoNET : CardBaseNET
    {
        public CardConteudoSimplificadoNET Dados { get; set; }
    }

    /*Detalhado*/
    public class CardOCDetalhadoNET
    {
        public uint Id { get; set; }
        public string NomeFornecedor { get; set; }
        public string Classificacao { get; set; }
        public string PrazoEntrega { get; set; }
        public string DiasAVencer { get; set; }
        public string Valor { get; set; }
        public string ChaveOC { get; set; }
    }
    public class CardTempoMedioEntregaDetalhadoNET
    {
        public string Atual { get; set; }
        public string Anterior { get; set; }
    }
    public class CardConteudoDetalhadoNET
    {
        public CardTempoMedioEntregaDetalhadoNET TempoMedioEntrega { get; set; }
        public List<CardOCDetalhadoNET> ListaOC { get; set; }
    }
    public class CardDetalhadoNET : CardBaseNET
    {
        public CardConteudoDetalhadoNET Dados { get; set; }
        public DadosConsultaPaginacao Paginacao { get; set; }
    }

    /// <summary>
    /// The saved filter, with the codes of the product, services, suppliers, carriers and buyers chosen.
    /// </summary>
    public class FiltroRetornoNET : FiltroNET
    {
        /// <summary>
        /// Derives from FiltroNET rather than FiltroDetalhadoNET, so it has no NumPagina, QtdItens
        /// or ListaSelecao.
        /// </summary>
        public DadosCodigoProduto CodigoProduto { get; set; } = new DadosCodigoProduto();
        public List<string> CodigosServicos { get; set; } = new List<string>();
        public List<string> CodigosFornecedores { get; set; } = new List<string>();
        public List<string> CodigosTransportadoras { get; set; } = new List<string>();
        public List<string> CodigosCompradores { get; set; } = new List<string>();
    }
}
