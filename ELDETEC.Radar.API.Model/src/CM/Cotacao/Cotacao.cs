/*
 * Defines the quotation list card and its filter as data holders with no behavior.
 * CardSimplificadoNET returns one page of CardConteudoSimplificadoNET rows together with paging
 * data. FiltroNET holds the search criteria and the page request, and FiltroRetornoNET extends
 * that filter with code strings beside the chosen ids. Object and list members of the filters
 * start as new, empty instances, so a freshly built filter can be read without null checks until
 * something assigns null.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.CM.Cotacao
{
    public class CardConteudoSimplificadoNET
    {
        public uint Id { get; set; }
        public string CotacaoNro { get; set; }
        public string SolicitacaoNro { get; set; }
        public string DataCotacao { get; set; }
        public string DataNecessidade { get; set; }
        public string DataLimite { get; set; }
        public string DiasAVencer { get; set; }
        public string Departamento { get; set; }
        public string Requisitante { get; set; }
        public string Classificacao { get; set; }
        /// <summary>
        /// RespostasDadas and RespostasTotais are unsigned, so neither can go below zero. Nothing
        /// here keeps RespostasDadas at or under RespostasTotais.
        /// </summary>
        public uint RespostasDadas { get; set; }
        public uint RespostasTotais { get; set; }
        public TypeStatusCotacao StatusCotacao { get; set; }
    }
    public class CardSimplificadoNET : CardBaseNET
    {
        public List<CardConteudoSimplificadoNET> Dados { get; set; }
        public DadosConsultaPaginacao Paginacao { get; set; }
    }
    public class FiltroNET
    {
        /// <summary>
        /// Paging starts at page 1 with 10 items. The setters accept any int, so zero or negative
        /// values pass through unchanged.
        /// </summary>
        protected const int DEFAULT_NUM_PAGINA = 1;
        protected const int DEFAULT_QTDE_ITENS = 10;
        public string NroSolicitacao { get; set; }
        public string NroCotacao { get; set; }
        public DadosProduto Produto { get; set; } = new DadosProduto();
        public DadosConta Classificacao { get; set; } = new DadosConta();
        public DadosConta Gerencial { get; set; } = new DadosConta();
        public List<DadosServico> ListaServico { get; set; } = new List<DadosServico>();
        public List<uint> ListaRequisitante { get; set; } = new List<uint>();
        public List<uint> ListaDepartamento { get; set; } = new List<uint>();
        public List<uint> ListaComprador { get; set; } = new List<uint>();
        public List<TypeStatusCotacao> ListaSituacao { get; set; } = new List<TypeStatusCotacao>();
        public int NumPagina { get; set; } = DEFAULT_NUM_PAGINA;
        public int QtdItens { get; set; } = DEFAULT_QTDE_ITENS;
    }

    /// <summary>
    /// The saved filter, with the codes of the product, accounts, services, requesters, departments
    /// and buyers chosen.
    /// </summary>
    public class FiltroRetornoNET : FiltroNET
    {
        /// <summary>
        /// Inherits every criterion and the paging fields of FiltroNET. CodigoClassificacao and
        /// CodigoGerencial start as null, unlike the code lists and CodigoProduto, which start as
        /// empty instances.
        /// </summary>
        public DadosCodigoProduto CodigoProduto { get; set; } = new DadosCodigoProduto();
        public string CodigoClassificacao { get; set; }
        public string CodigoGerencial { get; set; }
        public List<string> CodigosServicos { get; set; } = new List<string>();
        public List<string> CodigosRequisitantes { get; set; } = new List<string>();
        public List<string> CodigosDepartamentos { get; set; } = new List<string>();
        public List<string> CodigosCompradores { get; set; } = new List<string>();
    }
}
