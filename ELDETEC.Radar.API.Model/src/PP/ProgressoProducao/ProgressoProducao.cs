/*
 * Models production-progress cards and their filter as property-only classes. CardNET groups
 * CardConteudoNET entries, each with programmed, processed and lost amounts and its own products.
 * CardDetalhadoNET lists production orders with clients, orders, operators, a stop reason and
 * quality counts. FiltroNET selects the period, view, sections, processes, clients and product,
 * and FiltroRetornoNET adds code strings for those choices. Amounts and percentages are strings
 * throughout, so no arithmetic happens here.
 */
using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.PP.ProgressoProducao

{
    public class CardConteudoProdutoNET
    {
        public uint Id { get; set; }
        public string Codigo { get; set; }
        public string Nome { get; set; }
        public uint IdProduto { get; set; }
        /// <summary>
        /// IdGrade1 to IdGrade3 sit beside IdProduto in the same shape as PonteiroProduto and
        /// PonteiroItemGrade1 to 3 of FiltroProdutoNET.
        /// </summary>
        public uint IdGrade1 { get; set; }
        public uint IdGrade2 { get; set; }
        public uint IdGrade3 { get; set; }
        public string Processado { get; set; }
        public string Programado { get; set; }
    }
    public class CardConteudoNET
    {
        public uint Id { get; set; }
        public uint IdAgrupamento { get; set; }
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public string Programado { get; set; }
        public string Processado { get; set; }
        public string Perdas { get; set; }
        /// <summary>
        /// Both percentages arrive ready-made as strings. No code here derives them from
        /// Programado, Processado or Perdas.
        /// </summary>
        public string PercentualProcessadoSemPerdas { get; set; }
        public string PercentualPerdas { get; set; }
        public List<CardConteudoProdutoNET> Produtos { get; set; }
    }
    public class CardNET : CardBaseNET
    {
        public bool ProdutosSemTempoPadrao { get; set; }
        public List<CardConteudoNET> Agrupamentos { get; set; }
    }

    public class FiltroProdutoNET
    {
        public uint PonteiroProduto { get; set; }
        public uint PonteiroItemGrade1 { get; set; }
        public uint PonteiroItemGrade2 { get; set; }
        public uint PonteiroItemGrade3 { get; set; }
    }
    public class FiltroNET
    {
        /// <summary>
        /// A private auto-property backs Periodo and starts at eSemanaAtual. The public setter
        /// stores a value only when Enum.IsDefined accepts it, so assigning an undefined value to a
        /// new filter leaves eSemanaAtual in place.
        /// </summary>
        private TypeTipoPeriodo periodo { get; set; } = TypeTipoPeriodo.eSemanaAtual;
        public TypeTipoPeriodo Periodo
        {
            get
            {
                return periodo;
            }
            set
            {
                if (Enum.IsDefined(typeof(TypeTipoPeriodo), value))
                {
                    periodo = value;
                }
            }
        }
        public string PeriodoInicial { get; set; }
        public string PeriodoFinal { get; set; }
        /// <summary>
        /// TipoVisao has no such check, so any integer cast to TypeTipoVisao is stored as given.
        /// </summary>
        public TypeTipoVisao TipoVisao { get; set; } = TypeTipoVisao.eSecaoProducao;
        public List<uint> SecoesProducao { get; set; } = new List<uint>();
        public List<uint> Processos { get; set; } = new List<uint>();
        public List<uint> Clientes { get; set; } = new List<uint>();
        public string NumeroPedido { get; set; }
        /// <summary>
        /// Produto starts as a new FiltroProdutoNET whose four pointer fields are all zero until
        /// set.
        /// </summary>
        public FiltroProdutoNET Produto { get; set; } = new FiltroProdutoNET();
        /// <summary>
        /// The three switches default to false and TipoItemAtendimento defaults to 0. This filter
        /// has no paging fields.
        /// </summary>
        public bool ProgressoHoras { get; set; } = false;
        public bool OperacoesEmProcessamento { get; set; } = false;
        public bool OrdensImpressasSemPrevisaoInicio { get; set; } = false;
        public uint TipoItemAtendimento { get; set; } = 0;
        public string InfExtra1 { get; set; }
        public string InfExtra2 { get; set; }
        public string InfExtra3 { get; set; }
        public string InfExtra4 { get; set; }
        public string InfExtra5 { get; set; }
    }
    /// <summary>
    /// The saved filter, with the codes of the sections, processes, clients and product chosen.
    /// </summary>
    public class FiltroRetornoNET : FiltroNET
    {
        public List<string> ListaCodigoSecaoProducao { get; set; } = new List<string>();
        public List<string> ListaCodigoProcesso { get; set; } = new List<string>();
        public List<string> ListaCodigoCliente { get; set; } = new List<string>();
        /// <summary>
        /// CodigoProduto starts as a new DadosCodigoProduto, so both the inherited Produto and this
        /// code object exist on a fresh instance.
        /// </summary>
        public DadosCodigoProduto CodigoProduto { get; set; } = new DadosCodigoProduto();
    }

    /*Card Detalhado*/

    public class CardDetalhadoMotivoParadaConteudoNET
    {
        public string Descricao { get; set; }
        public string Data { get; set; }
    }
    public class CardDetalhadoAvaliacaoQualidadeConteudoNET
    {
        public uint Id { get; set; }
        public string Quantidade { get; set; }
        public TypeTipoQualidade Qualidade { get; set; }
    }
    public class CardDetalhadoConteudoNET
    {
        public uint Id { get; set; }
        public string Chave { get; set; }
        public string Programado { get; set; }
        public string Processado { get; set; }
        public string Perdas { get; set; }
        public string DataEntrega { get; set; }
        public List<string> Clientes { get; set; }
        public List<string> Pedidos { get; set; }
        public List<string> Operadores { get; set; }
        public string Inicio { get; set; }
        public string Conclusao { get; set; }
        /// <summary>
        /// MotivoParada is a single object rather than a list. It and every list of an order are
        /// null until assigned.
        /// </summary>
        public CardDetalhadoMotivoParadaConteudoNET MotivoParada { get; set; }
        public List<CardDetalhadoAvaliacaoQualidadeConteudoNET> AvaliacaoQualidade { get; set; }
    }
    public class CardDetalhadoNET : CardBaseNET
    {
        public List<CardDetalhadoConteudoNET> OrdensProducao { get; set; }
    }
}
