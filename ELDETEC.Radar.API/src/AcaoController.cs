using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Controllers
{
    /// <summary>
    /// Serviços de ação
    /// </summary>
    [ApiController]
    [Route("v1/acoes")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class AcaoController : WKControllerBase
    {
        /// <summary>
        /// Serviço pra buscar quantidade de ações por módulo
        /// </summary>
        /// <param name="filtro"></param>
        /// <returns></returns>
        [HttpGet]
        [ProducesResponseType(typeof(DadosAcaoTipo), 200)]
        public IActionResult LeAcoes([FromQuery] DadosAcaoFiltro filtro)
        {
            var retorno = new List<DadosAcaoTipo>();

            base.GetBaseParaRotinas().GetAcessoCore().GetDominioAcoes().BuscaAcoes(ref filtro, ref retorno);

            return Ok(retorno);
        }
    }
}
