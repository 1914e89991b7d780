using System.Net;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using ELDETEC.Radar.API.Connection;
using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Controllers.PainelWKRadar
{
    /// <summary>
    /// Shares the "v1/cards" prefix with the other card controllers, so its route segments must not
    /// collide with theirs.
    /// </summary>
    [ApiController]
    [Route("v1/cards")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class CardsPainelWKRadarController : WKControllerBase
    {
        /// <summary>
        /// Verifica se o usuario tem acesso ao Indice de Inovação da tela Painel ELDETEC Radar 
        /// </summary>
        /// <returns></returns>
        [HttpGet("indice-inovacao")]
        [ProducesResponseType(200)]
        public IActionResult GetDadosAcessoIndiceInovacao()
        {
            // The access check's status becomes the whole response: 200 means the user may see
            // this panel section, and any other code means denied or failed. There is no body.
            return StatusCode((int)GetBaseParaRotinas().GetAcessoPainelWKRadar().GetDominioPainelWKRadar().BuscaInformacoesAcessoPainelWKRadar());
        }

        /// <summary>
        /// Verifica se o usuario tem acesso ao Custo de Decisão Não Tomada da tela Painel ELDETEC Radar 
        /// </summary>
        /// <returns></returns>
        [HttpGet("custo-decisao-nao-tomada")]
        [ProducesResponseType(200)]
        public IActionResult GetDadosAcessoCustoDecisaoNaoTomada()
        {
            // Uses the same access check as the other panel sections, so all of them are granted
            // or denied together.
            return StatusCode((int)GetBaseParaRotinas().GetAcessoPainelWKRadar().GetDominioPainelWKRadar().BuscaInformacoesAcessoPainelWKRadar());
        }


        /// <summary>
        /// Verifica se o usuario tem acesso ao Módulos Acessados X Inexplorados da tela Painel ELDETEC Radar 
        /// </summary>
        /// <returns></returns>
        [HttpGet("modulos-acessados-inexplorados")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoModulosAcessadosInexplorados()
        {
            // The declared type is DadosAcessoTela, yet only a status code with no body is
            // returned.
            return StatusCode((int)GetBaseParaRotinas().GetAcessoPainelWKRadar().GetDominioPainelWKRadar().BuscaInformacoesAcessoPainelWKRadar());
        }

        /// <summary>
        /// Busca a quantidade de acessos bloqueados por usuario
        /// </summary>
        /// <returns></returns>
        [HttpGet("bloqueios-usuarios")]
        [ProducesResponseType(typeof(DadosCardBloqueiosUsuarios), 200)]
        public IActionResult GetQuantidadeAcessoBloqueiosUsuario([FromQuery] DadosCardFiltroBloqueiosUsuarios filtroConsulta)
        {
            // Access is checked first, so users without panel access never reach the blocked-users
            // query.
            var retorno = GetBaseParaRotinas().GetAcessoPainelWKRadar().GetDominioPainelWKRadar().BuscaInformacoesAcessoPainelWKRadar();

            if (retorno != HttpStatusCode.OK)
            {
                return StatusCode((int)retorno);
            }

            var card = new DadosCardBloqueiosUsuarios();    

            // The status returned by this call is discarded, so the card is returned with 200 even
            // if filling it fails.
            GetBaseParaRotinas().GetAcessoPainelWKRadar().GetDominioPainelWKRadar().BuscaAcessoBloqueadoUsuario(filtroConsulta , ref card);
            
            return Ok(card);
        }
    }
}
