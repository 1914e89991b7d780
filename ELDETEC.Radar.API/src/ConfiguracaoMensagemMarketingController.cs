using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Controllers
{
    /// <summary>
    /// Serviços de configuração de mensagem marketing
    /// </summary>
    [ApiController]
    [Route("v1/configuracaomensagemmarketing")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class ConfiguracaoMensagemMarketingController : WKControllerBase
    {
        /// <summary>
        /// Serviço para gravar fechamento de mensagem marketing
        /// </summary>
        /// <param name="dadosTipoMensagemMarketing"></param>
        [HttpPost("grava/")]
        public IActionResult GravaFechamentoMensagemMarketing([FromBody] DadosTipoMensagemMarketing dadosTipoMensagemMarketing)
        {
            base.GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioConfiguracaoMensagemMarketing().GravaDados((uint)dadosTipoMensagemMarketing.IDMensagemMarketing);

            return Ok();
        }

        /// <summary>
        /// Serviço para buscar se deve exibir card de mensagem marketing
        /// </summary>
        /// <param name="mensagemMarketing"></param>
        /// <returns></returns>
        [HttpGet("deveexibirmensagem/{mensagemMarketing}")]
        [ProducesResponseType(typeof(bool), 200)]
        public IActionResult GetDeveExibirMensagem(TipoMensagemMarketing mensagemMarketing)
        {
            var deveExibir = base.GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioConfiguracaoMensagemMarketing().GetDeveExibirMensagem((uint)mensagemMarketing);
            return Ok(deveExibir);
        }
    }
}
