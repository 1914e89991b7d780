/*
 * Serves authenticated GET endpoints under v1/telas for Duimp: building tracking content from a
 * query configuration, loading a configuration, and fetching one record by number. Each passes its
 * objects by ref through GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioDuimp() and returns
 * either the domain's status or 200 with the result.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.DF.Duimp;
using System.Text.Json;
using ELDETEC.Radar.API.Connection;
using System.Net;
using Microsoft.AspNetCore.Cors;

namespace ELDETEC.Radar.API.Controllers.Empresarial
{
    [ApiController]
    [Route("v1/telas")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class TelasEmpresarialController : WKControllerBase
    {
        [HttpGet("duimp")]
        [ProducesResponseType(typeof(ConteudoNet), 200)]
        public IActionResult GetAcompanhamento([FromQuery] ConfiguracaoNET configuracaoNET)
        {
            ConteudoNet conteudo = new();
            HttpStatusCode status = this.GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioDuimp().MontaAcompanhamento(ref configuracaoNET, ref conteudo);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);

            return Ok(conteudo);
        }

        [HttpGet("duimp/configuracao")]
        [ProducesResponseType(typeof(ConfiguracaoNET), 200)]
        public IActionResult GetConfiguracao()
        {
            ConfiguracaoNET configuracao = new();
            var status = this.GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioDuimp().BuscaConfiguracao(ref configuracao);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);

            return Ok(configuracao);
        }

        /// <summary>
        /// Routing prefers the literal segment, so GET duimp/configuracao reaches GetConfiguracao
        /// and never arrives here as a numero.
        /// </summary>
        [HttpGet("duimp/{numero}")]
        [ProducesResponseType(typeof(DuimpDetalhadaDTO), 200)]
        public IActionResult GetDuimpDetalhada(string numero)
        {
            // Starts null, so only the domain's ref assignment supplies the body. If it reports OK
            // but leaves null, ASP.NET Core answers 204 by default.
            DuimpDetalhadaDTO dto = null;
            var status = this.GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioDuimp().ConsultaDetalhadaDuimp(numero, ref dto);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);

            return Ok(dto);
        }
    }
}
