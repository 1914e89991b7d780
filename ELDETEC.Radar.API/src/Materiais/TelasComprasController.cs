/*
 * Serves the quotation comparison map screen under v1/telas: one GET builds the map from a search
 * key, one GET reads saved field-filter settings, and two POSTs save those settings and approve a
 * quotation. All four call the same map domain object, reached via GetBaseParaRotinas and the
 * purchasing accessor, and take their HTTP status from the HttpStatusCode it returns.
 */
using System.Net;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using ELDETEC.Radar.API.Connection;

namespace ELDETEC.Radar.API.Controllers.Materiais
{
    [ApiController]
    [Route("v1/telas")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class TelasComprasController : WKControllerBase
    {
        /// <summary>
        /// Retorno de mapa comparativo de cotacoes
        /// </summary>
        /// <param name="tipoChaveBusca"></param>
        /// <param name="chaveBusca"></param>
        [HttpGet("mapacomparativocotacao")]
        [ProducesResponseType(typeof(ELDETEC.Radar.API.Model.CM.MapaComparativo.ConteudoNet), 200)]
        public IActionResult GetMapaComparativo(ELDETEC.Radar.API.Model.CM.MapaComparativo.TypeChaveBuscaMapa tipoChaveBusca, string chaveBusca)
        {
            // tipoChaveBusca and chaveBusca carry no binding attribute; under ApiController these
            // simple types bind from the query string and are handed unchanged to
            // MontaMapaComparativo with this empty screen object.
            var dadosTela = new ELDETEC.Radar.API.Model.CM.MapaComparativo.ConteudoNet();

            var cRetorno = GetBaseParaRotinas().GetAcessoCompras().GetDominioMapaComparativo().MontaMapaComparativo(tipoChaveBusca, chaveBusca, ref dadosTela);

            if (cRetorno != HttpStatusCode.OK)
            {
                return StatusCode((int)cRetorno);
            }

            return Ok(dadosTela);
        }

        /// <summary>
        /// Retorno dos filtros de campos salvos
        /// </summary>
        [HttpGet("mapacomparativocotacao/lefiltro")]
        [ProducesResponseType(typeof(ELDETEC.Radar.API.Model.CM.MapaComparativo.FiltroCamposNET), 200)]
        public IActionResult GetFiltroMapaComparativo()
        {
            var filtroNet = new ELDETEC.Radar.API.Model.CM.MapaComparativo.FiltroCamposNET();

            var cRetorno = GetBaseParaRotinas().GetAcessoCompras().GetDominioMapaComparativo().BuscaFiltro(ref filtroNet);

            // Unlike the filter actions of the cards controllers, this one checks the status and
            // returns no body when it is not OK.
            if (cRetorno != HttpStatusCode.OK)
            {
                return StatusCode((int)cRetorno);
            }

            return Ok(filtroNet);
        }

        /// <summary>
        /// Grava uma configuração de filtro de campos
        /// </summary>
        /// <param name="filtroNet"></param>
        [HttpPost("mapacomparativocotacao/gravafiltro")]
        [ProducesResponseType(200)]
        public IActionResult SetFiltroMapaComparativo([FromBody] ELDETEC.Radar.API.Model.CM.MapaComparativo.FiltroCamposNET filtroNet)
        {
            // The posted body goes by ref, but nothing from it is returned; the response is only
            // the domain's status code.
            var cRetorno = GetBaseParaRotinas().GetAcessoCompras().GetDominioMapaComparativo().GravaFiltro(ref filtroNet);            
            return StatusCode((int)cRetorno);
        }

        /// <summary>
        /// Aprova uma cotacao
        /// </summary>
        /// <param name="parametrosAprovacaoCotacao"></param>
        [HttpPost("mapacomparativocotacao/aprovacotacao")]
        [ProducesResponseType(200)]
        public IActionResult AprovaCotacao([FromBody] ELDETEC.Radar.API.Model.CM.MapaComparativo.ParametrosAprovacaoCotacao parametrosAprovacaoCotacao)
        {
            // Approval has the same shape, and the status from AprovaCotacao is the entire
            // response.
            var cRetorno = GetBaseParaRotinas().GetAcessoCompras().GetDominioMapaComparativo().AprovaCotacao(ref parametrosAprovacaoCotacao);            
            return StatusCode((int)cRetorno);
        }
    }
}
