/*
 * Reads and updates a user profile under v1/perfis and lists password policies plus the cargos,
 * setores and comunicacoes option sets. Every call goes through GetAcessoEmpresarial to the
 * user-profile domain.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Authorization;

using System.Collections.Generic;

using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Controllers
{
    [ApiController]
    [Route("v1/perfis")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class PerfilController : WKControllerBase
    {
        [HttpGet("{id}")]
        [ProducesResponseType(typeof(DadosPerfilUsuario), 200)]
        public IActionResult Get(uint id)
        {
            DadosPerfilUsuario dadosPerfilUsuario = new DadosPerfilUsuario();
            // The profile object is passed by ref, so BuscaDados can fill it or swap in another
            // instance; the one the variable refers to afterwards is returned.
            GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioPerfilUsuario().BuscaDados(id, ref dadosPerfilUsuario);

            return Ok(dadosPerfilUsuario);
        }

        [HttpPatch("{id}")]
        public IActionResult Patch(uint id, DadosPerfilUsuario dadosUsuario)
        {
            // The route id overwrites any id in the body, so GravaDados receives the URL's id;
            // PATCH v1/perfis/7 with a body id of 9 sends 7.
            dadosUsuario.id = id;
            GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioPerfilUsuario().GravaDados(ref dadosUsuario);
            return Ok();
        }

        [HttpGet("{id}/politicas")]
        [ProducesResponseType(typeof(DadosPoliticasSenha), 200)]
        public IActionResult GetPoliticaSenha(uint id)
        {
            List<DadosPoliticasSenha> dadosPolitica = new List<DadosPoliticasSenha>();
            // For GET v1/perfis/7/politicas, 7 is handed to BuscaPoliticaSenha and the resulting
            // list is returned.
            GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioPerfilUsuario().BuscaPoliticaSenha(id, ref dadosPolitica);

            return Ok(dadosPolitica);
        }

        /// <summary>
        /// GET v1/perfis/cargos doesn't reach Get(uint id), because routing prefers a literal
        /// segment over the {id} parameter; the same holds for setores and comunicacoes.
        /// </summary>
        [HttpGet("cargos")]
        [ProducesResponseType(typeof(DadosPerfilUsuarioOpcoes), 200)]
        public IActionResult GetOpcoesCargosUsuario()
        {
            List<DadosPerfilUsuarioOpcoes> opcoes = new List<DadosPerfilUsuarioOpcoes>();
            GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioPerfilUsuario().BuscaInformacoesCargo(ref opcoes);

            return Ok(opcoes);
        }

        [HttpGet("setores")]
        [ProducesResponseType(typeof(DadosPerfilUsuarioOpcoes), 200)]
        public IActionResult GetOpcoesSetoresUsuario()
        {
            List<DadosPerfilUsuarioOpcoes> opcoes = new List<DadosPerfilUsuarioOpcoes>();
            GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioPerfilUsuario().BuscaInformacoesSetor(ref opcoes);

            return Ok(opcoes);
        }

        [HttpGet("comunicacoes")]
        [ProducesResponseType(typeof(DadosPerfilUsuarioOpcoes), 200)]
        public IActionResult GetOpcoesNotificacoes()
        {
            List<DadosPerfilUsuarioOpcoes> opcoes = new List<DadosPerfilUsuarioOpcoes>();
            GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioPerfilUsuario().BuscaInformacoesComunicacoes(ref opcoes);

            return Ok(opcoes);
        }
    }
}
