/*
 * Endpoints for the GED records-due card and its saved filter, all served by the records-due
 * domain. The card GET turns a non-OK domain status into a bodiless response. The filter GET and
 * PATCH answer 200 without checking any result.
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
using ELDETEC.Radar.API.Model.GD.RegistrosAVencer;

namespace ELDETEC.Radar.API.Controllers.GED
{
    public partial class CardsGEDController : WKControllerBase
    {
        #region Rota para o 1º acesso e atualização do Gauge Global
        [HttpGet("registrosvencer")]
        [ProducesResponseType(typeof(CardSimplificadoNET), 200)]
        public IActionResult GetCardRegistroAVencer()
        {
            CardSimplificadoNET conteudoRetorno = new CardSimplificadoNET();
            HttpStatusCode status = GetBaseParaRotinas().GetAcessoGED().GetDominioRegistrosAVencer().BuscaRegistrosAVencer(ref conteudoRetorno);

            // Any status other than OK is forwarded as the response code with no body.
            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);
            return Ok(conteudoRetorno);
        }
        #endregion

        #region Rota para pegar o filtro
        [HttpGet("registrosvencer/configuracao")]
        [ProducesResponseType(typeof(FiltroNET), 200)]
        public IActionResult BuscaFiltroRegistrosAVencer()
        {
            FiltroNET conteudoRetorno = new FiltroNET();
            // GET and PATCH share the route registrosvencer/configuracao; this GET reads the
            // stored filter into a fresh FiltroNET.
            GetBaseParaRotinas().GetAcessoGED().GetDominioRegistrosAVencer().BuscaFiltro(ref conteudoRetorno);

            return Ok(conteudoRetorno);
        }
        #endregion

        #region Rota para gravar um filtro
        [HttpPatch("registrosvencer/configuracao")]
        [ProducesResponseType(typeof(FiltroNET), 200)]
        public IActionResult GravaFiltroRegistrosAVencer([FromBody] FiltroNET filtroNET)
        {
            // The filter from the body goes straight to the domain; the reply is an empty 200, and
            // the domain's outcome is not reported.
            GetBaseParaRotinas().GetAcessoGED().GetDominioRegistrosAVencer().GravaFiltro(filtroNET);

            return Ok();
        }
        #endregion
    }
}
