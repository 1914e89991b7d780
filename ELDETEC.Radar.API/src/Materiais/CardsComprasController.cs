/*
 * Exposes authenticated GET endpoints under v1/cards that feed purchasing cards (purchase orders,
 * purchase requests, quotations) and invoice cards. Every data action follows one pattern. It
 * creates an empty response object and passes it, with the bound query filter, by ref to a domain
 * object reached through GetBaseParaRotinas and a module accessor. It then answers with the
 * domain's HttpStatusCode when that is not OK, or with 200 and the filled object. The filter
 * actions skip the status check and answer 200 with whatever the domain left in the object. Both
 * controllers share the route prefix, so their action templates must stay distinct.
 */
using System.Net;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using ELDETEC.Radar.API.Connection;

namespace ELDETEC.Radar.API.Controllers.Materiais
{
    /// <summary>
    /// The attributes require an authenticated caller and apply the named CORS policy to every
    /// action, while WKControllerBase supplies GetBaseParaRotinas, the starting point of every
    /// domain call below.
    /// </summary>
    [ApiController]
    [Route("v1/cards")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class CardsComprasController : WKControllerBase
    {
        /// <summary>
        /// Retorno de dados da Ordem de compra simplificada
        /// </summary>
        /// <param name="filtroNET"></param>
        [HttpGet("ordenscompras")]
        [ProducesResponseType(typeof(ELDETEC.Radar.API.Model.CM.OrdemCompra.CardSimplificadoNET), 200)]
        public IActionResult GetOrdensCompras([FromQuery] ELDETEC.Radar.API.Model.CM.OrdemCompra.FiltroNET filtroNET)
        {
            // The card starts empty and is passed by ref, so the domain call fills it in place;
            // the controller never populates it itself.
            var cardSimplificado = new ELDETEC.Radar.API.Model.CM.OrdemCompra.CardSimplificadoNET();

            // filtroNET is also passed by ref, so the domain may alter the bound filter, but the
            // altered filter is not sent back to the client.
            var retorno = GetBaseParaRotinas().GetAcessoCompras().GetDominioOrdensCompras().BuscaOrdensCompras(ref filtroNET, ref cardSimplificado);

            // Any status other than 200 produced by the domain ends the request here.
            if (retorno != HttpStatusCode.OK)
            {
                // On failure the card is discarded, and the response carries only the status code
                // with no body.
                return StatusCode((int)retorno);
            }

            return Ok(cardSimplificado);
        }

        /// <summary>
        /// Retorno do preenchimento de dados do filtro
        /// </summary>
        [HttpGet("ordenscompras/filtro")]
        [ProducesResponseType(typeof(ELDETEC.Radar.API.Model.CM.OrdemCompra.FiltroRetornoNET), 200)]
        public IActionResult GetFiltroOrdensCompras()
        {
            // This action takes no input; the domain writes the filter contents into this object.
            var retFiltroNET = new ELDETEC.Radar.API.Model.CM.OrdemCompra.FiltroRetornoNET();

            // Unlike the data actions, no status is read from this call, so the response below is
            // 200 even if nothing was filled.
            GetBaseParaRotinas().GetAcessoCompras().GetDominioOrdensCompras().BuscaFiltro(ref retFiltroNET);

            return Ok(retFiltroNET);
        }

        /// <summary>
        /// Retorno de dados da Ordem de compra detalhado
        /// </summary>
        /// <param name="filtroNET"></param>
        [HttpGet("ordenscompras/detalhado")]
        [ProducesResponseType(typeof(ELDETEC.Radar.API.Model.CM.OrdemCompra.CardDetalhadoNET), 200)]
        public IActionResult GetOrdensComprasDetalhado([FromQuery] ELDETEC.Radar.API.Model.CM.OrdemCompra.FiltroDetalhadoNET filtroNET)
        {
            // This is the detailed variant, with the same flow as GetOrdensCompras but with the
            // detailed filter and card types, so a failure status also returns with no body.
            var cardDetalhado = new ELDETEC.Radar.API.Model.CM.OrdemCompra.CardDetalhadoNET();

            var retorno = GetBaseParaRotinas().GetAcessoCompras().GetDominioOrdensCompras().BuscaOrdensComprasDetalhado(ref filtroNET, ref cardDetalhado);

            if (retorno != HttpStatusCode.OK)
            {
                return StatusCode((int)retorno);
            }

            return Ok(cardDetalhado);
        }

        /// <summary>
        /// Retorno de dados da solicitação de compra simplificada
        /// </summary>
        /// <param name="filtroNET"></param>
        [HttpGet("solicitacoescompras")]
        [ProducesResponseType(typeof(ELDETEC.Radar.API.Model.CM.SolicitacaoCompra.CardSimplificadoNET), 200)]
        public IActionResult GetSolicitacoesCompras([FromQuery] ELDETEC.Radar.API.Model.CM.SolicitacaoCompra.FiltroNET filtroNET)
        {
            var cardSimplificado = new ELDETEC.Radar.API.Model.CM.SolicitacaoCompra.CardSimplificadoNET();

            // Purchase requests go through the same purchasing accessor but a different domain
            // object, and the returned status decides between the bare status code and the card.
            var retorno = GetBaseParaRotinas().GetAcessoCompras().GetDominioSolicitacoesCompras().BuscaSolicitacoesCompras(ref filtroNET, ref cardSimplificado);

            if (retorno != HttpStatusCode.OK)
            {
                return StatusCode((int)retorno);
            }

            return Ok(cardSimplificado);
        }

        /// <summary>
        /// Retorno do preenchimento de dados do filtro da solicitação de compra
        /// </summary>
        [HttpGet("solicitacoescompras/filtro")]
        [ProducesResponseType(typeof(ELDETEC.Radar.API.Model.CM.SolicitacaoCompra.FiltroRetornoNET), 200)]
        public IActionResult GetFiltroSolicitacoesCompras()
        {
            var retFiltroNET = new ELDETEC.Radar.API.Model.CM.SolicitacaoCompra.FiltroRetornoNET();

            // As with the purchase-order filter, the outcome of BuscaFiltro is not checked before
            // answering 200.
            GetBaseParaRotinas().GetAcessoCompras().GetDominioSolicitacoesCompras().BuscaFiltro(ref retFiltroNET);

            return Ok(retFiltroNET);
        }

        /// <summary>
        /// Retorno de dados da cotacao de compra simplificada
        /// </summary>
        /// <param name="filtroNET"></param>
        [HttpGet("cotacoes")]
        [ProducesResponseType(typeof(ELDETEC.Radar.API.Model.CM.Cotacao.CardSimplificadoNET), 200)]
        public IActionResult GetCotacoes([FromQuery] ELDETEC.Radar.API.Model.CM.Cotacao.FiltroNET filtroNET)
        {
            var cardSimplificado = new ELDETEC.Radar.API.Model.CM.Cotacao.CardSimplificadoNET();

            // Quotations use their own domain object, and the status-then-card handling matches
            // the other data actions.
            var retorno = GetBaseParaRotinas().GetAcessoCompras().GetDominioCotacoes().BuscaCotacoes(ref filtroNET, ref cardSimplificado);

            if (retorno != HttpStatusCode.OK)
            {
                return StatusCode((int)retorno);
            }

            return Ok(cardSimplificado);
        }

        /// <summary>
        /// Retorno de filtro da Cotacao de Compra
        /// </summary>
        [HttpGet("cotacoes/filtro")]
        [ProducesResponseType(typeof(ELDETEC.Radar.API.Model.CM.Cotacao.FiltroRetornoNET), 200)]
        public IActionResult GetFiltroCotacoes()
        {
            var retFiltroNET = new ELDETEC.Radar.API.Model.CM.Cotacao.FiltroRetornoNET();

            GetBaseParaRotinas().GetAcessoCompras().GetDominioCotacoes().BuscaFiltro(ref retFiltroNET);

            return Ok(retFiltroNET);
        }
    }

    /// <summary>
    /// This second controller in the file uses the same v1/cards prefix and routes invoice cards
    /// through the RVI accessor instead of the purchasing one.
    /// </summary>
    [ApiController]
    [Route("v1/cards")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class CardsRVIController : WKControllerBase
    {
        /// <summary>
        /// Retorno de dados da Nota Fiscal simplificada / por Status
        /// </summary>
        /// <param name="filtroNET"></param>
        [HttpGet("notasfiscais")]
        [ProducesResponseType(typeof(ELDETEC.Radar.API.Model.NF.NotasFiscais.CardNET), 200)]
        public IActionResult GetNotasFiscais([FromQuery] ELDETEC.Radar.API.Model.NF.NotasFiscais.FiltroNET filtroNET)
        {
            var card = new ELDETEC.Radar.API.Model.NF.NotasFiscais.CardNET();

            // Both the filter and the card go by ref; a non-OK result returns only the status,
            // otherwise the filled card is sent.
            var retorno = GetBaseParaRotinas().GetAcessoRVI().GetDominioNotasFiscais().BuscaNotasFiscais(ref filtroNET, ref card);

            if (retorno != HttpStatusCode.OK)
            {
                return StatusCode((int)retorno);
            }

            return Ok(card);
        }

        /// <summary>
        /// Retorno do preenchimento de dados do filtro
        /// </summary>
        [HttpGet("notasfiscais/filtro")]
        [ProducesResponseType(typeof(ELDETEC.Radar.API.Model.NF.NotasFiscais.FiltroNET), 200)]
        public IActionResult GetFiltroNotasFiscais()
        {
            // This action fills and returns the same FiltroNET type that GetNotasFiscais binds
            // from the query string.
            var ret = new ELDETEC.Radar.API.Model.NF.NotasFiscais.FiltroNET();

            // No status is checked, so the filter is answered with 200 as the domain left it.
            GetBaseParaRotinas().GetAcessoRVI().GetDominioNotasFiscais().BuscaFiltro(ref ret);

            return Ok(ret);
        }

        /// <summary>
        /// Retorno de dados da Nota Fiscal detalhada / com todos os status
        /// </summary>
        /// <param name="filtroNET"></param>
        [HttpGet("notasfiscais/detalhado")]
        [ProducesResponseType(typeof(ELDETEC.Radar.API.Model.NF.NotasFiscais.CardDetalhadoNET), 200)]
        public IActionResult GetNotasFiscaisDetalhado([FromQuery] ELDETEC.Radar.API.Model.NF.NotasFiscais.FiltroDetalhadoNET filtroNET)
        {
            var cardDetalhado = new ELDETEC.Radar.API.Model.NF.NotasFiscais.CardDetalhadoNET();

            // Detailed invoice data uses a separate filter type and method, with the same failure
            // handling as the summary action.
            var retorno = GetBaseParaRotinas().GetAcessoRVI().GetDominioNotasFiscais().BuscaNotasFiscaisDetalhado(ref filtroNET, ref cardDetalhado);

            if (retorno != HttpStatusCode.OK)
            {
                return StatusCode((int)retorno);
            }

            return Ok(cardDetalhado);
        }


    }
}
