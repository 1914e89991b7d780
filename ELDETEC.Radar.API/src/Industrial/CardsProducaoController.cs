/*
 * Production cards: production progress with its filter, detail and summary; production orders
 * with their filter; and lookups for processes and production sections. Progress and order
 * requests go to the production domains, which take the filter by reference, fill the result and
 * return an HTTP status. Any non-OK status is forwarded as a bodiless response. Filter, summary
 * and lookup routes return 200 with whatever the domain filled.
 */
using System.Net;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

using ELDETEC.Radar.API.Core;
using ELDETEC.Radar.API.Connection;
using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.PP.ProgressoProducao;

namespace ELDETEC.Radar.API.Controllers.Industrial
{
    /// <summary>
    /// A further controller on the v1/cards base route, with the same CORS policy and authorization
    /// requirement; every path it adds starts with producao.
    /// </summary>
    [ApiController]
    [Route("v1/cards")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class CardsProducaoController : WKControllerBase
    {
        #region GET https://localhost:5001/v1/cards/producao/progressoproducao
        [HttpGet("producao/progressoproducao")]
        [ProducesResponseType(typeof(CardNET), 200)]
        public IActionResult GetProgressoProducao([FromQuery] FiltroNET filtroNET)
        {
            CardNET conteudoRetorno = new CardNET();

            // filtroNET is passed by reference so the domain can read and adjust it, though it is
            // not returned. Any status other than OK is sent back as that code with no body;
            // otherwise the filled card is sent.
            HttpStatusCode status = GetBaseParaRotinas().GetAcessoProducao().GetDominioProgressoProducao().BuscaProgressoProducao(ref filtroNET, ref conteudoRetorno);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);
            return Ok(conteudoRetorno);
        }
        #endregion

        #region GET https://localhost:5001/v1/cards/producao/progressoproducao/filtro
        [HttpGet("producao/progressoproducao/filtro")]
        [ProducesResponseType(typeof(FiltroRetornoNET), 200)]
        public IActionResult GetFiltroProgressoProducao()
        {
            FiltroRetornoNET conteudoRetorno = new FiltroRetornoNET();

            // Filter options for the progress card, filled by the domain with no status check.
            GetBaseParaRotinas().GetAcessoProducao().GetDominioProgressoProducao().BuscaFiltroProgressoProducao(ref conteudoRetorno);

            return Ok(conteudoRetorno);
        }
        #endregion

        #region GET https://localhost:5001/v1/cards/producao/progressoproducao/ordensproducao
        [HttpGet("producao/progressoproducao/ordensproducao")]
        [ProducesResponseType(typeof(CardDetalhadoNET), 200)]
        public IActionResult GetProgressoProducaoDetalhado([FromQuery] FiltroDetalhadoNET filtroNET)
        {
            CardDetalhadoNET conteudoRetorno = new CardDetalhadoNET();

            // The detailed route binds FiltroDetalhadoNET from the query and returns
            // CardDetalhadoNET. It handles failures the same way as the progress card route.
            HttpStatusCode status = GetBaseParaRotinas().GetAcessoProducao().GetDominioProgressoProducao().BuscaProgressoProducaoDetalhado(ref filtroNET, ref conteudoRetorno);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);
            return Ok(conteudoRetorno);
        }
        #endregion

        #region GET https://localhost:5001/v1/cards/producao/progressoproducao/resumo
        [HttpGet("producao/progressoproducao/resumo")]
        [ProducesResponseType(typeof(ResumoRetornoNET), 200)]
        public IActionResult GetResumo()
        {
            ResumoRetornoNET conteudoRetorno = new ResumoRetornoNET();

            // The summary takes no input and is answered with 200 and the filled ResumoRetornoNET,
            // without a status check.
            GetBaseParaRotinas().GetAcessoProducao().GetDominioProgressoProducao().GetResumo(ref conteudoRetorno);

            return Ok(conteudoRetorno);
        }
        #endregion

        #region GET https://localhost:5001/v1/cards/producao/processos
        [HttpGet("producao/processos")]
        [ProducesResponseType(typeof(DadosConsultaProcessos), 200)]
        public IActionResult GetProcessos([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            DadosConsultaProcessos conteudoRetorno = new DadosConsultaProcessos();

            // Process search in the core query domain, with the filter fields taken from the query
            // string.
            GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaProcessos(filtroConsulta, ref conteudoRetorno);

            return Ok(conteudoRetorno);
        }
        #endregion

        #region GET https://localhost:5001/v1/cards/producao/processos/existe?codigo=serra
        [HttpGet("producao/processos/existe")]
        [ProducesResponseType(typeof(DadosConsultaProcessosConteudo), 200)]
        public IActionResult GetExisteProcesso([FromQuery] string codigo)
        {
            DadosConsultaProcessosConteudo conteudoRetorno = new DadosConsultaProcessosConteudo();

            // Existence check for one process code, e.g. ?codigo=serra.
            GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteProcesso(codigo, ref conteudoRetorno);

            return Ok(conteudoRetorno);
        }
        #endregion

        #region GET https://localhost:5001/v1/cards/producao/secoesproducao
        [HttpGet("producao/secoesproducao")]
        [ProducesResponseType(typeof(DadosConsultaSecoesProducao), 200)]
        public IActionResult GetSecoesProducao([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            DadosConsultaSecoesProducao conteudoRetorno = new DadosConsultaSecoesProducao();

            // Production section search, following the same pattern as processes.
            GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaSecoesProducao(filtroConsulta, ref conteudoRetorno);

            return Ok(conteudoRetorno);
        }
        #endregion

        #region GET https://localhost:5001/v1/cards/producao/secoesproducao/existe?codigo=serra
        [HttpGet("producao/secoesproducao/existe")]
        [ProducesResponseType(typeof(DadosConsultaSecoesProducaoConteudo), 200)]
        public IActionResult GetExisteSecaoProducao([FromQuery] string codigo)
        {
            DadosConsultaSecoesProducaoConteudo conteudoRetorno = new DadosConsultaSecoesProducaoConteudo();

            // Existence check for one production section code.
            GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteSecaoProducao(codigo, ref conteudoRetorno);

            return Ok(conteudoRetorno);
        }
        #endregion

        #region GET https://localhost:5001/v1/cards/producao/ordemproducao
        [HttpGet("producao/ordemproducao")]
        [ProducesResponseType(typeof(Model.PP.OrdemProducao.CardSimplificadoNET), 200)]
        public IActionResult GetOrdensProducao([FromQuery] Model.PP.OrdemProducao.FiltroNET filtroNET)
        {
            // Fully qualified so that the OrdemProducao card and filter types are used rather than
            // the same-named types from the imported namespaces.
            Model.PP.OrdemProducao.CardSimplificadoNET conteudoRetorno = new Model.PP.OrdemProducao.CardSimplificadoNET();

            // The order domain takes the filter by reference and fills the card; a non-OK status
            // is forwarded as a bodiless response.
            HttpStatusCode status = GetBaseParaRotinas().GetAcessoProducao().GetDominioOrdemProducao().BuscaOrdemProducao(ref filtroNET, ref conteudoRetorno);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);
            return Ok(conteudoRetorno);
        }
        #endregion

        #region GET https://localhost:5001/v1/cards/producao/ordemproducao/filtro
        [HttpGet("producao/ordemproducao/filtro")]
        [ProducesResponseType(typeof(Model.PP.OrdemProducao.FiltroRetornoNET), 200)]
        public IActionResult GetFiltroOrdensProducao()
        {
            Model.PP.OrdemProducao.FiltroRetornoNET conteudoRetorno = new Model.PP.OrdemProducao.FiltroRetornoNET();

            // Order filter options come back in the OrdemProducao FiltroRetornoNET, filled by the
            // domain without a status check.
            GetBaseParaRotinas().GetAcessoProducao().GetDominioOrdemProducao().BuscaFiltro(ref conteudoRetorno);

            return Ok(conteudoRetorno);
        }
        #endregion
    }
}
