using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Controllers
{
    /// <summary>
    /// Serviços de controleBaseDados
    /// </summary>
    [ApiController]
    [Route("v1/controle-base-dados")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class ControleBaseDadosController : WKControllerBase
    {
        /// <summary>
        /// Serviço solicitar token
        /// </summary>
        [HttpPost("solicitar-token")]
        public IActionResult SolicitarToken()
        {
            base.GetBaseParaRotinas().GetAcessoCore().GetDominioControleBaseDados().SolicitarToken();
            return Ok();
        }

        /// <summary>
        /// Serviço vincular token
        /// </summary>
        /// <param name="dados"></param>
        [HttpPatch("vincular-token")]
        public IActionResult VincularToken(DadosVinculoControleBaseDados dados)
        {
            base.GetBaseParaRotinas().GetAcessoCore().GetDominioControleBaseDados().VincularToken(ref dados);
            return NoContent();
        }

        /// <summary>
        /// Serviço desvincular token
        /// </summary>
        [HttpDelete("desvincular-token")]
        public IActionResult DesvincularToken()
        {
            base.GetBaseParaRotinas().GetAcessoCore().GetDominioControleBaseDados().DesvincularToken();
            return NoContent();
        }

        /// <summary>
        /// Serviço consultar bases de produção (Grid principal)
        /// </summary>
        [HttpGet("consultar-bases-producao")]
        public IActionResult ConsultaBasesProducao()
        {
            var retorno = new DadosControleBaseDadosConsultaBasesProducao();
            base.GetBaseParaRotinas().GetAcessoCore().GetDominioControleBaseDados().ConsultaBasesProducao(ref retorno);
            return Ok(retorno);
        }

        /// <summary>
        /// Serviço pra ler dados de um nodo único do historico de update
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [ProducesResponseType(typeof(DadosControleBaseDados), 200)]
        public IActionResult LeControleBaseDados()
        {
            var retorno = new DadosControleBaseDados();
            base.GetBaseParaRotinas().GetAcessoCore().GetDominioControleBaseDados().LeControleBaseDados(ref retorno);
            return Ok(retorno);
        }

        /// <summary>
        /// Serviço pra ler dados do historico de update das bases da empresa logada
        /// </summary>
        /// <returns></returns>
        [HttpGet("historico")]
        [ProducesResponseType(typeof(DadosControleBaseDadosHistorico), 200)]
        public IActionResult BuscaHistorico([FromQuery(Name = "")] DadosControleBaseDadosHistoricoFiltro filtro)
        {
            var retorno = new DadosControleBaseDadosHistorico();
            base.GetBaseParaRotinas().GetAcessoCore().GetDominioControleBaseDados().BuscaHistoricoControleBaseDados(ref filtro, ref retorno);
            return Ok(retorno);
        }
    }
}
