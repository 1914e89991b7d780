/*
 * Serves a user's notifications under v1/notificacoes: totals, a filtered page per business area,
 * updates to a notification or its settings, bulk deletion and reading the settings. Each action
 * delegates to the notifications domain reached through GetAcessoCore.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Authorization;

using System.Collections.Generic;

using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Controllers
{
    [ApiController]
    [Route("v1/notificacoes")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class NotificacoesController : WKControllerBase
    {
        [HttpGet]
        [ProducesResponseType(typeof(DadosNotificacaoTotais), 200)]
        public IActionResult BuscaQuantidadeNotificacoes()
        {
            DadosNotificacaoTotais dadosNotificacoes = new DadosNotificacaoTotais();
            // dadosNotificacoes is passed by value, so the domain can set its fields but can't
            // replace the object that is returned.
            GetBaseParaRotinas().GetAcessoCore().GetDominioNotificacoes().BuscaQuantidadeNotificacoes(dadosNotificacoes);

            return Ok(dadosNotificacoes);
        }

        [HttpGet("{idAreaNegocio}")]
        [ProducesResponseType(typeof(DadosNotificacao), 200)]
        public IActionResult LeNotificacoes(ulong idAreaNegocio, [FromQuery] DadosNotificacaoFiltro filtroPaginacao)
        {
            List<DadosNotificacao> dadosNotificacoes = new List<DadosNotificacao>();
            // filtroPaginacao is built from query-string fields and passed by ref, so the domain
            // may change or replace it, but only the list goes back in the response.
            GetBaseParaRotinas().GetAcessoCore().GetDominioNotificacoes().BuscaNotificacoesFiltro(idAreaNegocio, ref filtroPaginacao, dadosNotificacoes);
            return Ok(dadosNotificacoes);
        }

        /// <summary>
        /// Under [ApiController], a complex parameter with no attribute, such as dadosAlteracao, is
        /// bound from the request body.
        /// </summary>
        [HttpPatch("{id}")]
        public IActionResult AtualizaNotificacao(ulong id, DadosAlteracaoNotificacao dadosAlteracao)
        {
            GetBaseParaRotinas().GetAcessoCore().GetDominioNotificacoes().AlteraNotificacao(id, dadosAlteracao);
            return Ok();
        }

        /// <summary>
        /// The flag is the route segment, so DELETE v1/notificacoes/true passes true; the GET on
        /// {idAreaNegocio} shares this path shape but answers a different verb.
        /// </summary>
        [HttpDelete("{somenteLidas}")]
        public IActionResult ExcluiNotificacoes(bool somenteLidas)
        {
            GetBaseParaRotinas().GetAcessoCore().GetDominioNotificacoes().ExcluiNotificacoes(somenteLidas);
            return Ok();
        }

        [HttpPatch("configuracoes/{id}")]
        public IActionResult AtualizaConfiguracoes(ulong id, DadosAlteracaoConfiguracaoNotificacao dadosAlteracao)
        {
            GetBaseParaRotinas().GetAcessoCore().GetDominioNotificacoes().AlteraConfiguracao(id, dadosAlteracao);
            return Ok();
        }

        [HttpGet("configuracoes")]
        [ProducesResponseType(typeof(DadosConfiguracaoNotificacao), 200)]
        public IActionResult LeConfiguracoes()
        {
            DadosConfiguracaoNotificacao dadosConfiguracoes = new DadosConfiguracaoNotificacao();
            // Passed by ref, so LeConfiguracoes may swap in another instance; whichever object the
            // variable holds afterwards is returned.
            GetBaseParaRotinas().GetAcessoCore().GetDominioNotificacoes().LeConfiguracoes(ref dadosConfiguracoes);

            return Ok(dadosConfiguracoes);
        }
    }
}
