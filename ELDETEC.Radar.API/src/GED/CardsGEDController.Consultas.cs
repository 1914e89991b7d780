/*
 * Lookup endpoints for GED document types, filing locations and MT value types. Each action builds
 * an empty result, passes it by reference to a domain object reached through GetBaseParaRotinas,
 * and returns it with 200. The type and location lookups go to the core query domain, while the MT
 * value types come from the GED digital-documents domain. None of these actions reads a status, so
 * a call that completes is answered with 200 and whatever the domain left in the object.
 */
using System.Collections.Generic;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

using ELDETEC.Radar.API.Core;
using ELDETEC.Radar.API.Connection;
using ELDETEC.Radar.API.Model;


namespace ELDETEC.Radar.API.Controllers.GED
{
    public partial class CardsGEDController : WKControllerBase
    {
        #region GET https://localhost:5001/v1/cards/ged/tipodocumento
        /// <summary>
        /// The filter fields bind from the query string, and the path sits under the class route as
        /// v1/cards/ged/tipodocumento.
        /// </summary>
        [HttpGet("ged/tipodocumento")]
        [ProducesResponseType(typeof(DadosConsultaTipoDocumento), 200)]
        public IActionResult GetTipoDocumento([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            DadosConsultaTipoDocumento conteudoRetorno = new DadosConsultaTipoDocumento();

            GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaTipoDocumento(filtroConsulta, ref conteudoRetorno);

            return Ok(conteudoRetorno);
        }
        #endregion

        #region GET https://localhost:5001/v1/cards/ged/tipodocumento/existe?codigo=serra
        /// <summary>
        /// Checks a single code, e.g. ?codigo=serra; the answer is whatever content the domain
        /// writes into the result object.
        /// </summary>
        [HttpGet("ged/tipodocumento/existe")]
        [ProducesResponseType(typeof(DadosConsultaTipoDocumentoConteudo), 200)]
        public IActionResult GetExisteTipoDocumento([FromQuery] string codigo)
        {
            DadosConsultaTipoDocumentoConteudo conteudoRetorno = new DadosConsultaTipoDocumentoConteudo();

            GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteTipoDocumento(codigo, ref conteudoRetorno);

            return Ok(conteudoRetorno);
        }
        #endregion

        #region GET https://localhost:5001/v1/cards/ged/localarquivamento
        /// <summary>
        /// Same search-and-return pattern as the document-type lookup, applied to filing locations.
        /// </summary>
        [HttpGet("ged/localarquivamento")]
        [ProducesResponseType(typeof(DadosConsultaLocalArquivamento), 200)]
        public IActionResult GetLocalArquivamento([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            DadosConsultaLocalArquivamento conteudoRetorno = new DadosConsultaLocalArquivamento();

            GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaLocalArquivamento(filtroConsulta, ref conteudoRetorno);

            return Ok(conteudoRetorno);
        }
        #endregion

        #region GET https://localhost:5001/v1/cards/ged/localarquivamento/existe?codigo=arquivo
        /// <summary>
        /// Mirrors the document-type existence check, for filing locations.
        /// </summary>
        [HttpGet("ged/localarquivamento/existe")]
        [ProducesResponseType(typeof(DadosConsultaLocalArquivamentoConteudo), 200)]
        public IActionResult GetExisteLocalArquivamento([FromQuery] string codigo)
        {
            DadosConsultaLocalArquivamentoConteudo conteudoRetorno = new DadosConsultaLocalArquivamentoConteudo();

            GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteLocalArquivamento(codigo, ref conteudoRetorno);

            return Ok(conteudoRetorno);
        }
        #endregion

        #region GET https://localhost:5001/v1/cards/ged/tipovalormt
        /// <summary>
        /// Takes no input; the domain appends entries to the list and the whole list is serialized,
        /// so an empty list comes back as an empty array.
        /// </summary>
        [HttpGet("ged/tipovalormt")]
        [ProducesResponseType(typeof(DadosTipoValorMT), 200)]
        public IActionResult GetTipoValorMT()
        {
            List<DadosTipoValorMT> listaRetorno = new List<DadosTipoValorMT>();

            GetBaseParaRotinas().GetAcessoGED().GetDominioDocumentosDigitais().BuscaTipoValorMT(ref listaRetorno);

            return Ok(listaRetorno);
        }
        #endregion
    }
}
