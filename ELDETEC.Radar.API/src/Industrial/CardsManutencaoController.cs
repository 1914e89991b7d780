/*
 * Maintenance card endpoints. The card GET sends the query filter to the maintenance domain and
 * forwards any non-OK status, and the filter GET reads the stored filter options. The technician
 * and discipline routes are lookups in the core query domain. Each of them either searches with a
 * filter or checks whether a code exists, and returns 200 with whatever the domain filled in.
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
using ELDETEC.Radar.API.Model.MM.Manutencao;

namespace ELDETEC.Radar.API.Controllers.Industrial
{
    /// <summary>
    /// Shares the v1/cards base route, CORS policy and authorization requirement with the GED cards
    /// controller, so its paths, all starting with manutencao, must not collide with those.
    /// </summary>
    [ApiController]
    [Route("v1/cards")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class CardsManutencaoController : WKControllerBase
    {
        #region Rota para o 1º acesso e atualização do Gauge Global
        [HttpGet("manutencao")]
        [ProducesResponseType(typeof(CardSimplificadoNET), 200)]
        public IActionResult GetManutencoes([FromQuery] FiltroNET filtro)
        {
            CardSimplificadoNET conteudoRetorno = new CardSimplificadoNET();
            // filtro is passed by reference and may be changed by the domain, but only the card
            // goes back to the client. A non-OK status becomes a reply with that code and no body.
            HttpStatusCode status = GetBaseParaRotinas().GetAcessoManutencao().GetDominioManutencao().BuscaManutencao(ref filtro, ref conteudoRetorno);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);
            return Ok(conteudoRetorno);
        }
        #endregion

        #region Rota para pegar o filtro
        [HttpGet("manutencao/filtro")]
        [ProducesResponseType(typeof(FiltroRetornoNET), 200)]
        public IActionResult GetFiltroManutencao()
        {
            // Returns a FiltroRetornoNET filled by the domain, with no status check.
            FiltroRetornoNET conteudoRetorno = new FiltroRetornoNET();

            GetBaseParaRotinas().GetAcessoManutencao().GetDominioManutencao().BuscaFiltro(ref conteudoRetorno);

            return Ok(conteudoRetorno);
        }
        #endregion

        #region GET https://localhost:5001/v1/cards/manutencao/tecnico
        [HttpGet("manutencao/tecnico")]
        [ProducesResponseType(typeof(DadosConsultaTecnico), 200)]
        public IActionResult GetTecnicos([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            DadosConsultaTecnico conteudoRetorno = new DadosConsultaTecnico();

            // Search filter fields bind from the query string, and the core query domain fills the
            // technician result.
            GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaTecnico(filtroConsulta, ref conteudoRetorno);

            return Ok(conteudoRetorno);
        }
        #endregion

        #region GET https://localhost:5001/v1/cards/manutencao/tecnico/existe?codigo=serra
        [HttpGet("manutencao/tecnico/existe")]
        [ProducesResponseType(typeof(DadosConsultaTecnicoConteudo), 200)]
        public IActionResult GetExisteTecnico([FromQuery] string codigo)
        {
            DadosConsultaTecnicoConteudo conteudoRetorno = new DadosConsultaTecnicoConteudo();

            // Checks one technician code, e.g. ?codigo=serra, and returns the domain's answer with
            // 200.
            GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteTecnico(codigo, ref conteudoRetorno);

            return Ok(conteudoRetorno);
        }
        #endregion

        #region GET https://localhost:5001/v1/cards/manutencao/disciplina
        [HttpGet("manutencao/disciplina")]
        [ProducesResponseType(typeof(DadosConsultaDisciplina), 200)]
        public IActionResult GetDisciplinas([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            DadosConsultaDisciplina conteudoRetorno = new DadosConsultaDisciplina();

            // Same search pattern as technicians, applied to disciplines.
            GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaDisciplina(filtroConsulta, ref conteudoRetorno);

            return Ok(conteudoRetorno);
        }
        #endregion

        #region GET https://localhost:5001/v1/cards/manutencao/disciplina/existe?codigo=serra
        [HttpGet("manutencao/disciplina/existe")]
        [ProducesResponseType(typeof(DadosConsultaDisciplinaConteudo), 200)]
        public IActionResult GetExisteDisciplina([FromQuery] string codigo)
        {
            DadosConsultaDisciplinaConteudo conteudoRetorno = new DadosConsultaDisciplinaConteudo();

            // Existence check for disciplines, following the technician pattern.
            GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteDisciplina(codigo, ref conteudoRetorno);

            return Ok(conteudoRetorno);
        }
        #endregion
    }
}
