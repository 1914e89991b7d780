using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Controllers
{
    /// <summary>
    /// Serviços de card
    /// </summary>
    [ApiController]
    [Route("v1/cards")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class CardController : WKControllerBase
    {
        /// <summary>
        /// Serviço para buscar status de minerador
        /// </summary>
        /// <param name="tipo"></param>
        /// <returns></returns>
        [HttpGet("statusminerador/{tipo}")]
        public IActionResult GetStatusMinerador(uint tipo)
        {
            var retorno = base.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaStatusMinerador(tipo);

            return Ok(retorno);
        }

        /// <summary>
        /// Serviço para buscar insights de IA do card
        /// </summary>
        /// <param name="tipo"></param>
        /// <param name="mapChaveValor"></param>
        /// <returns></returns>
        [HttpGet("insights/{tipo}")]
        [ProducesResponseType(typeof(string), 200)]
        public IActionResult GetInsightsIA(uint tipo, [FromQuery] Dictionary<string, string> mapChaveValor)
        {
            var retorno = string.Empty;
            base.GetBaseParaRotinas().GetAcessoCore().GetDominioCards().InsightsCard(tipo, mapChaveValor, ref retorno);

            return Ok(retorno);
        }

        /// <summary>
        /// Serviço para consultar aceite do termo de uso da IA
        /// </summary>
        /// <returns></returns>
        [HttpGet("insights/termo-de-aceite")]
        [ProducesResponseType(typeof(bool), 200)]
        public IActionResult GetTermoAceiteIA()
        {
            var retorno = base.GetBaseParaRotinas().GetAcessoCore().GetDominioMIKIA().GetAceitoTermosIA();
            return Ok(retorno);
        }

        /// <summary>
        /// Serviço para assinatura de permissão em uso da IA
        /// </summary>
        /// <param name="logUsuario"></param>
        /// <returns></returns>
        [HttpPost("insights/termo-de-aceite/log")]
        public IActionResult GravaTermoAceiteIA([FromBody] DadosLogTermoAceiteIA logUsuario)
        {
            base.GetBaseParaRotinas().GetAcessoCore().GetDominioMIKIA().GravaTermoAceiteIA(logUsuario);
            return Ok();
        }
    }
}
