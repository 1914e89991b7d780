/*
 * Holds the purchase-request list card and its filter as property-only classes.
 * CardSimplificadoNET returns one page of CardConteudoSimplificadoNET rows with paging data.
 * FiltroNET carries the criteria and the page request, and FiltroRetornoNET adds code strings for
 * the chosen ids.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.CM.SolicitacaoCompra
{
    public class CardConteudoSimplificadoNET
    {
        public uint Id { get; set; }
        public string Requisitante { get; set; }
        public string SolicitacaoNro { get; set; }
        public string Departamento { get; set; }
        public string Data { get; set; }
        public string DiasAVencer { get; set; }
        public string Classificacao { get; set; }
        /// <summary>
        /// Each row carries its status as a TypeStatusSolicitacao value. The filter has no list of
        /// statuses, only the MostrarSituacao flag, which starts false.
        /// </summary>
        public TypeStatusSolicitacao StatusSolicitacao { get; set; }
    }
    public class CardSimplificadoNET : CardBaseNET
    {
        public List<CardConteudoSimplificadoNET> Dados { get; set; }
        public DadosConsultaPaginacao Paginacao { get; set; }
    }

    public class FiltroNET
    {
        protected const int DEFAULT_NUM_PAGINA = 1;
        protected const int DEFAULT_QTDE_ITENS = 10;
        public string NroSolicitacao { get; set; }
        public bool MostrarSituacao { get; set; }
        public DadosProduto Produto { get; set; } = new DadosProduto();
        public DadosConta Classificacao { get; set; } = new DadosConta();
        public DadosConta Gerencial { get; set; } = new DadosConta();
        public List<DadosServico> ListaServico { get; set; } = new List<DadosServico>();
        public List<uint> ListaRequisitante { get; set; } = new List<uint>();
        public List<uint> ListaDepartamento { get; set; } = new List<uint>();
        public List<uint> ListaComprador { get; set; } = new List<uint>();
        /// <summary>
        /// Paging defaults to page 1 with 10 items. Any int is accepted, so whoever reads these
        /// must cope with zero or negative values.
        /// </summary>
        public int NumPagina { get; set; } = DEFAULT_NUM_PAGINA;
        public int QtdItens { get; set; } = DEFAULT_QTDE_ITENS;
    }

    /// <summary>
    /// The saved filter, with the codes of the product, accounts, services, requesters, departments
    /// and buyers chosen.
    /// </summary>
    public class FiltroRetornoNET : FiltroNET
    {
        public DadosCodigoProduto CodigoProduto { get; set; } = new DadosCodigoProduto();
        /// <summary>
        /// CodigoClassificacao and CodigoGerencial start as null, while the code lists and
        /// CodigoProduto start as empty instances.
        /// </summary>
        public string CodigoClassificacao { get; set; }
        public string CodigoGerencial { get; set; }
        public List<string> CodigosServicos { get; set; } = new List<string>();
        public List<string> CodigosRequisitantes { get; set; } = new List<string>();
        public List<string> CodigosDepartamentos { get; set; } = new List<string>();
        public List<string> CodigosCompradores { get; set; } = new List<string>();
    }
}
