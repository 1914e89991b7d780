/*
 * Serves the storage card for GED: an empty CardSimplificadoNET is handed by reference to the
 * storage domain, which fills it and returns an HTTP status that decides the reply.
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
using ELDETEC.Radar.API.Model.GD.Armazenamento;

namespace ELDETEC.Radar.API.Controllers.GED
{
    public partial class CardsGEDController : WKControllerBase
    {
        #region Rota para o 1º acesso e atualização do Gauge Global
        [HttpGet("armazenamento")]
        [ProducesResponseType(typeof(CardSimplificadoNET), 200)]
        public IActionResult GetCardArmazenamento()
        {
            CardSimplificadoNET conteudoRetorno = new CardSimplificadoNET();
            HttpStatusCode status = GetBaseParaRotinas().GetAcessoGED().GetDominioArmazenamento().BuscaArmazenamento(ref conteudoRetorno);

            // Any status other than OK is sent back as that status code with no body; only OK
            // sends the filled card.
            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);
            return Ok(conteudoRetorno);
        }

        #endregion
    }
}
