/*
 * Shapes the fiscal-document cards and filters as property-only classes. CardNET lists one
 * quantity per TypeTipoDocumento. FiltroDetalhadoNET adds a document type and paging to the
 * number, issuer and issue-date range of FiltroNET, and CardDetalhadoNET returns one page of
 * documents.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.NF.NotasFiscais
{
    public class CardNET : CardBaseNET
    {
        public List<CardSimplificadoNET> Dados { get; set; }
    }
    public class FiltroNET
    {
        /// <summary>
        /// Number and date bounds are strings, so no range or format check happens between the
        /// initial and final values.
        /// </summary>
        public string NumeroDocumentoInicial { get; set; }
        public string NumeroDocumentoFinal { get; set; }
        public string NomeEmitente { get; set; }
        public string DataEmissaoInicial { get; set; }
        public string DataEmissaoFinal { get; set; }
    }
    public class FiltroDetalhadoNET : FiltroNET
    {
        protected const int DEFAULT_NUMERO_PAGINA = 1;
        protected const int DEFAULT_QUANTIDADE_ITENS = 10;
        /// <summary>
        /// TipoDocumento has no initializer, so it starts at the enum's zero value.
        /// </summary>
        public TypeTipoDocumento TipoDocumento { get; set; }
        public int NumPagina { get; set; } = DEFAULT_NUMERO_PAGINA;
        public int QtdItens { get; set; } = DEFAULT_QUANTIDADE_ITENS;
    }
    public class CardSimplificadoNET
    {
        public string Quantidade { get; set; }
        public TypeTipoDocumento TipoDocumento { get; set; }
    }
    public class CardDetalhadoNET : CardBaseNET
    {
        public List<CardDetalhadoDocumentoNET> Dados { get; set; }
        public DadosConsultaPaginacao Paginacao { get; set; }
    }
    public class CardDetalhadoDocumentoNET
    {
        public uint Id { get; set; }
        public string Chave { get; set; }
        public string NomeEmitente { get; set; }
        public string NumeroDocumento { get; set; }
        public string DataEmissao { get; set; }
        public string Valor { get; set; }
        public TypeTipoMovimento TipoMovimento { get; set; }
    }
}
