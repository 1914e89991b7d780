/*
 * Serves the MIK endpoints under v1/IA: specialists (create, search, update, delete), plan and
 * trial activation, terms acceptance, message suggestions, messages, and conversation threads.
 * Every action fetches the MIKIA domain through GetBaseParaRotinas().GetAcessoCore(), passes
 * request data and a fresh result object, often both by ref, and returns what the domain filled.
 * Three response shapes are used. Suggestion actions pass the domain's HttpStatusCode through.
 * Message and thread searches turn a null or empty list into 204. The rest answer 200 unless the
 * domain call throws.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Controllers
{
    /// <summary>
    /// Class-level [Authorize] covers every action, and each route is appended to v1/IA. The
    /// {id:Guid} constraints mean a non-GUID segment matches no action, so routing yields 404.
    /// </summary>
    [ApiController]
    [Route("v1/IA")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class IAController : WKControllerBase
    {
        //// POST: v1/IA/GravaEspecialista
        [Route("GravaEspecialista")]
        [HttpPost]
        [ProducesResponseType(204)]

        public IActionResult GravaEspecialista([FromBody] MIKEspecialista dadosEspecialista)
        {
            // The specialist is passed by ref so the domain can complete it, but only an empty 200
            // is sent back.
            GetBaseParaRotinas().GetAcessoCore().GetDominioMIKIA().CriaEspecialista(ref dadosEspecialista);
            return Ok();
        }

        //// GET: v1/IA/BuscaEspecialistas
        [Route("BuscaEspecialistas")]
        [HttpGet]
        [ProducesResponseType(typeof(List<MIKEspecialista>), 200)]

        public IActionResult BuscaEspecialistas([FromQuery] MIKEspecialistaFiltro dadosFiltro)
        {
            var listaEspecialistas = new List<MIKEspecialista>();
            // Both the filter and the list go by ref. Whatever list the domain leaves is returned,
            // including an empty one, unlike the message and thread searches, which answer 204.
            GetBaseParaRotinas().GetAcessoCore().GetDominioMIKIA().BuscaEspecialistas(ref dadosFiltro, ref listaEspecialistas);
            return Ok(listaEspecialistas);
        }

        //// PATCH: v1/IA/AtualizaEspecialista
        [Route("AtualizaEspecialista/{id:Guid}")]
        [HttpPatch]
        [ProducesResponseType(204)]

        public IActionResult AtualizaEspecialista(Guid id, [FromBody] MIKEspecialista dadosEspecialista)
        {
            // The route id and the body are passed to the domain separately; this action does not
            // compare the id with anything inside the body.
            GetBaseParaRotinas().GetAcessoCore().GetDominioMIKIA().AlteraEspecialista(id, ref dadosEspecialista);
            return Ok();
        }

        //// DELETE: v1/IA/ExcluiEspecialista
        [Route("ExcluiEspecialista/{id:Guid}")]
        [HttpDelete]
        [ProducesResponseType(204)]

        public IActionResult ExcluiEspecialista(Guid id)
        {
            // Only the route id reaches the domain; the response is an empty 200 whether or not
            // anything matched.
            GetBaseParaRotinas().GetAcessoCore().GetDominioMIKIA().ExcluiEspecialista(id);
            return Ok();
        }

        //// GET: v1/IA/PlanoMIKEspecialista
        [Route("PlanoMIKEspecialista")]
        [HttpGet]
        [ProducesResponseType(typeof(MIKEspecialistaPersonalizacao), 200)]

        public IActionResult PlanoMIKEspecialista()
        {
            var dadosPersonalizacao = new MIKEspecialistaPersonalizacao();
            // The plan data is filled by ref into a new object and returned as is.
            GetBaseParaRotinas().GetAcessoCore().GetDominioMIKIA().BuscaPlano(ref dadosPersonalizacao);
            return Ok(dadosPersonalizacao);
        }

        //// POST: v1/IA/PlanoMIKEspecialista/AtivaTrial
        [Route("PlanoMIKEspecialista/AtivaTrial")]
        [HttpPost]
        [ProducesResponseType(204)]

        public IActionResult AtivaTrialMIK([FromBody] MIKAtivacaoTrial dadosTrial)
        {
            // The trial request goes in by value, and nothing from the domain is returned.
            GetBaseParaRotinas().GetAcessoCore().GetDominioMIKIA().AtivaTrial(dadosTrial);
            return Ok();
        }

        //// GET: v1/IA/MIKEspecialista/termo-de-aceite
        [Route("MIKEspecialista/termo-de-aceite")]
        [HttpGet]
        [ProducesResponseType(typeof(bool), 200)]
        public IActionResult GetTermoAceiteIA()
        {
            // The acceptance flag comes back directly from the domain and is sent as a JSON
            // boolean.
            bool aceitaTermo = GetBaseParaRotinas().GetAcessoCore().GetDominioMIKIA().GetAceitoTermosIA();
            return Ok(aceitaTermo);
        }

        //// POST: v1/IA/MIKEspecialista/termo-de-aceite/log
        [Route("MIKEspecialista/termo-de-aceite/log")]
        [HttpPost]
        [ProducesResponseType(204)]
        public IActionResult GravaTermoAceiteIA([FromBody] DadosLogTermoAceiteIA logUsuario)
        {
            GetBaseParaRotinas().GetAcessoCore().GetDominioMIKIA().GravaTermoAceiteIA(logUsuario);
            return Ok();
        }

        //// GET: v1/IA/MIKEspecialista/le-sugestoes
        [Route("MIKEspecialista/le-sugestoes")]
        [HttpGet]
        [ProducesResponseType(typeof(MIKSugestoesMensagem), 200)]
        public IActionResult LeSugestoesMik()
        {
            var sugestoesMensagem = new MIKSugestoesMensagem();
            // The domain reports its outcome as an HttpStatusCode while filling the suggestions by
            // ref.
            HttpStatusCode retorno = GetBaseParaRotinas().GetAcessoCore().GetDominioMIKIA().LeSugestoesMensagem(ref sugestoesMensagem);
            // Only OK sends the suggestions; any other code, e.g. 500, is returned bare, without
            // the partly filled object.
            return retorno == HttpStatusCode.OK ? Ok(sugestoesMensagem) : StatusCode((int)retorno);
        }

        //// PATCH: v1/IA/MIKEspecialista/grava-sugestoes
        [Route("MIKEspecialista/grava-sugestoes")]
        [HttpPatch]
        [ProducesResponseType(200)]
        public IActionResult GravaSugestoesMik([FromBody] MIKSugestoesMensagem sugestoesMensagem)
        {
            // The domain's status is returned as is with no body, so even success gives a bare
            // 200, and the edited suggestions are not echoed back.
            HttpStatusCode retorno = GetBaseParaRotinas().GetAcessoCore().GetDominioMIKIA().GravaSugestoesMensagem(ref sugestoesMensagem);
            return StatusCode((int)retorno);
        }

        //// GET: v1/IA/MIKEspecialista/mensagens-radar
        [Route("MIKEspecialista/mensagens-radar")]
        [HttpGet]
        [ProducesResponseType(typeof(List<MIKMensagem>), 200)]

        public IActionResult BuscaMensagensMik([FromQuery] MIKMensagensFiltro filtro)
        {
            var mensagens = new List<MIKMensagem>();
            
            // The filter and the list are both passed by ref, so the domain may adjust the filter
            // or replace the list.
            GetBaseParaRotinas().GetAcessoCore().GetDominioMIKIA().BuscaMensagens(ref filtro, ref mensagens);
            // The null test covers the domain replacing the list with null; both null and an empty
            // list become 204 NoContent.
            if(mensagens == null || mensagens.Count == 0)
                return NoContent(); //// 204

            return Ok(mensagens);
        }

        //// POST: v1/IA/MIKEspecialista/mensagem-radar
        [Route("MIKEspecialista/mensagem-radar")]
        [HttpPost]
        [ProducesResponseType(typeof(MIKResposta), 201)]

        public IActionResult EnviaMensagemMik([FromBody] MIKEnvioMensagem envio)
        {
            var resposta = new MIKResposta();
            
            // The outgoing message and the reply are both passed by ref. Only the reply is
            // returned, with 200.
            GetBaseParaRotinas().GetAcessoCore().GetDominioMIKIA().EnviaMensagem(ref envio, ref resposta);

            return Ok(resposta);
        }

        //// POST: v1/IA/MIKEspecialista/limpa-contexto-thread
        [Route("MIKEspecialista/limpa-contexto-thread/{id:Guid}")]
        [HttpPost]
        [ProducesResponseType(typeof(MIKMensagem), 200)]

        public IActionResult LimpaContextoThread(Guid id)
        {
            var resposta = new MIKMensagem();
            
            // Clearing a thread's context yields a MIKMensagem that the domain fills, and it is
            // returned with 200.
            GetBaseParaRotinas().GetAcessoCore().GetDominioMIKIA().LimpaContextoThread(id, ref resposta);

            return Ok(resposta);
        }


        //// POST: v1/IA/MIKEspecialista/cria-thread
        [Route("MIKEspecialista/cria-thread")]
        [HttpPost]
        [ProducesResponseType(typeof(MIKThread[]), 201)]
        public IActionResult CriaThread([FromBody] MIKThreadCriacao dadosThread)
        {
            var resposta = new MIKThread();
            
            // The creation data goes by ref alongside a fresh MIKThread that the domain fills;
            // that single thread is the response.
            GetBaseParaRotinas().GetAcessoCore().GetDominioMIKIA().CriaThread(ref dadosThread, ref resposta);
            return Ok(resposta);
        }

        
        //// PATCH: v1/IA/MIKEspecialista/atualiza-thread
        [Route("MIKEspecialista/atualiza-thread/{id:Guid}")]
        [HttpPatch]
        [ProducesResponseType(204)]

        public IActionResult AtualizaThread(Guid id, [FromBody] MIKThreadAtualizacao threadAtualizacao)
        {
            // The route id and the update body go to the domain together, and only an empty 200
            // comes back.
            GetBaseParaRotinas().GetAcessoCore().GetDominioMIKIA().AtualizaThread(id, ref threadAtualizacao);
            return Ok();
        }

        //// GET: v1/IA/MIKEspecialista/le-thread/{id}
        [Route("MIKEspecialista/le-thread/{id:Guid}")]
        [HttpGet]
        [ProducesResponseType(typeof(MIKThread), 200)]

        public IActionResult LeThread(Guid id)
        {
            var resposta = new MIKThread();
            // The thread is read into a new object by ref. If the domain finds nothing, that empty
            // object is still returned with 200.
            GetBaseParaRotinas().GetAcessoCore().GetDominioMIKIA().LeThread(id, ref resposta);
            return Ok(resposta);
        }

        //// GET: v1/IA/MIKEspecialista/busca-threads
        [Route("MIKEspecialista/busca-threads")]
        [HttpGet]
        [ProducesResponseType(typeof(List<MIKThread>), 200)]
        
        public IActionResult BuscaThreads([FromQuery] MIKThreadFiltro dadosFiltro)
        {
            var resposta = new List<MIKThread>();
            // This search works like the message search: the filter and the list go by ref, and a
            // null or empty result becomes 204.
            GetBaseParaRotinas().GetAcessoCore().GetDominioMIKIA().BuscaThreads(ref dadosFiltro, ref resposta);
            if(resposta == null || resposta.Count == 0)
                return NoContent(); //// 204

            return Ok(resposta);
        }

        //// DELETE: v1/IA/MIKEspecialista/exclui-thread/{id}
        [Route("MIKEspecialista/exclui-thread/{id:Guid}")]
        [HttpDelete]
        [ProducesResponseType(204)]

        public IActionResult ExcluiThread(Guid id)
        {
            // Deletion passes only the route id; the response is an empty 200 unless the call
            // throws.
            GetBaseParaRotinas().GetAcessoCore().GetDominioMIKIA().ExcluiThread(id);
            return Ok();
        }
    }
}
