/*
 * Main part of the GED cards controller. Its class-level attributes apply to every partial of the
 * class: routes under v1/cards, the CORSPolicy CORS policy and required authorization. Its actions
 * serve the digital-documents card, the list of document situations and the card's saved filter,
 * all through the GED digital-documents domain.
 */
using System.Net;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

using ELDETEC.Radar.API.Core;
using ELDETEC.Radar.API.Connection;
using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.GD.DocumentosDigitais;

namespace ELDETEC.Radar.API.Controllers.GED
{
    [ApiController]
    [Route("v1/cards")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public partial class CardsGEDController : WKControllerBase
    {
        #region Rota para o 1º acesso e atualização do Gauge Global
        [HttpGet("gestaoeletronicadocumentos")]
        [ProducesResponseType(typeof(CardSimplificadoNET), 200)]
        public IActionResult GetCardDocumentosDigitais([FromQuery] FiltroNET filtro)
        {
            CardSimplificadoNET conteudoRetorno = new CardSimplificadoNET();
            // The query filter is passed by reference, so the domain may alter it, but the altered
            // filter is not sent back. A non-OK status becomes a bodiless response.
            HttpStatusCode status = GetBaseParaRotinas().GetAcessoGED().GetDominioDocumentosDigitais().BuscaDocumentosDigitais(ref filtro, ref conteudoRetorno);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);
            return Ok(conteudoRetorno);
        }
        #endregion

        #region Rota para pegar a situação dos Documentos
        [HttpGet("gestaoeletronicadocumentos/situacoes")]
        [ProducesResponseType(typeof(PropriedadesSituacaoNET), 200)]
        public IActionResult BuscaPropriedadesSituacoes()
        {
            PropriedadesSituacaoNET conteudoRetorno = new PropriedadesSituacaoNET();

            // No status is taken from this call, so the situations are sent with 200 in whatever
            // state the domain leaves them.
            GetBaseParaRotinas().GetAcessoGED().GetDominioDocumentosDigitais().BuscaPropriedadesSituacoes(ref conteudoRetorno);

            return Ok(conteudoRetorno);
        }

        #endregion

        #region Rota para pegar os filtros
        [HttpGet("gestaoeletronicadocumentos/configuracao")]
        [ProducesResponseType(typeof(FiltroNET), 200)]
        public IActionResult BuscaFiltroDocumentosDigitais()
        {
            FiltroNET conteudoRetorno = new FiltroNET();
            GetBaseParaRotinas().GetAcessoGED().GetDominioDocumentosDigitais().BuscaFiltro(ref conteudoRetorno);

            return Ok(conteudoRetorno);
        }
        #endregion

        #region Rota para gravar um filtro
        [HttpPatch("gestaoeletronicadocumentos/configuracao")]
        [ProducesResponseType(typeof(FiltroNET), 200)]
        public IActionResult GravaFiltroDocumentosDigitais([FromBody] FiltroNET filtroNET)
        {
            // GET and PATCH on gestaoeletronicadocumentos/configuracao read and save the card's
            // filter; the save answers an empty 200 without reporting the domain outcome.
            GetBaseParaRotinas().GetAcessoGED().GetDominioDocumentosDigitais().GravaFiltro(filtroNET);
            return Ok();
        }
        #endregion
    }
}
