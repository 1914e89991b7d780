/*
 * Exposes company-level read and write endpoints under v1/empresas: branches, company name,
 * accounting and movement periods, categories, data mining, contract and customization. Each
 * action builds an empty result object and passes it by ref down a chain that starts at
 * GetBaseParaRotinas(), goes through an access layer (business, accounting or core) and ends at a
 * domain object that fills it. The filled object is then returned with 200. BuscaDadosFiliais is
 * the only action here that looks at a status code from the domain; the others answer 200 unless
 * the call throws.
 */
using System.Collections.Generic;
using System.Net;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Controllers
{
    /// <summary>
    /// Class-level [Authorize] requires an authenticated caller for every action here. Each route
    /// below is appended to the v1/empresas prefix, so [Route("filiais")] answers at
    /// v1/empresas/filiais.
    /// </summary>
    [ApiController]
    [Route("v1/empresas")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class EmpresaController : WKControllerBase
    {
        //// GET: v1/empresas/filiais
        [HttpGet]
        [Route("filiais")]
        [ProducesResponseType(typeof(DadosFilial), 200)]
        public IActionResult BuscaDadosFiliais()
        {
            // The list starts empty and is passed by ref, so the domain call may fill it or
            // replace it; if it adds nothing, the client gets an empty JSON array.
            var listaEmpresaFiliais = new List<DadosFilial>();
            HttpStatusCode retorno = GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioFilial().BuscaDadosFiliais(ref listaEmpresaFiliais);
            // Only an OK status sends the list. Any other code, e.g. 404 from the domain, becomes
            // StatusCode(404) with no body, and whatever the list held is discarded.
            return retorno == HttpStatusCode.OK ? Ok(listaEmpresaFiliais) : StatusCode((int)retorno);
        }

        //// GET: v1/empresas/razaosocial
        [HttpGet]
        [Route("razaosocial")]
        [ProducesResponseType(typeof(string), 200)]
        public IActionResult BuscaRazaoSocialAtual()
        {
            string razaoSocial = string.Empty;
            // Any result of this call is ignored; if the domain leaves razaoSocial untouched, the
            // response is 200 with an empty string.
            GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioFilial().BuscaRazaoSocialAtual(ref razaoSocial);
            return Ok(razaoSocial);
        }


        //// PATCH: v1/empresas/filiais
        [HttpPatch]
        [Route("filiais")]
        [Authorize]
        public IActionResult Patch(List<DadosFilial> listaEmpresaFiliais)
        {
            // With [ApiController], the list parameter is bound from the JSON body. The outcome of
            // the write is not inspected, so the action answers 200 unless the call throws.
            GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioFilial().GravaFiliaisAtivas(listaEmpresaFiliais);
            return Ok();
        }


        //// GET: v1/empresas/periodocontabil
        [HttpGet]
        [Route("periodocontabil")]
        [ProducesResponseType(typeof(DadosPeriodoContabil), 200)]
        public IActionResult BuscaPeriodoContabil()
        {
            var periodoContabil = new DadosPeriodoContabil();
            // This route reads through the accounting access layer, while the movement period
            // below goes through the business one; both fill a fresh object by ref.
            GetBaseParaRotinas().GetAcessoContabil().GetDominioMestreContabil().BuscaInformacoesPeriodoContabil(ref periodoContabil);
            return Ok(periodoContabil);
        }

        //// GET: v1/empresas/periodomovimentacao
        [HttpGet]
        [Route("periodomovimentacao")]
        [ProducesResponseType(typeof(DadosPeriodoMovimentacao), 200)]
        public IActionResult BuscaPeriodoMovimentacao()
        {
            var periodoMovimentacao = new DadosPeriodoMovimentacao();
            GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioMestreEmpresarial().BuscaInformacoesPeriodoMovimentacao(ref periodoMovimentacao);
            return Ok(periodoMovimentacao);
        }

        //// GET: v1/empresas/ehbasedemo
        [HttpGet]
        [Route("ehbasedemo")]
        [ProducesResponseType(typeof(bool), 200)]
        public IActionResult BuscaEhBaseDemo()
        {
            // Unlike its neighbours, this domain call returns the flag directly instead of filling
            // a ref argument.
            bool ehBaseDemo = GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioAutenticacao().EhBaseDemo();
            return Ok(ehBaseDemo);
        }

        //// GET: v1/empresas/categorias
        [HttpGet]
        [Route("categorias")]
        [ProducesResponseType(typeof(DadosCategoria), 200)]
        public IActionResult BuscaCategorias()
        {
            var listaCategoria = new DadosCategoria();
            GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioCategoria().BuscaDadosCategorias(ref listaCategoria);
            return Ok(listaCategoria);
        }

        //// POST: v1/empresas/fazmineracao
        [HttpPost]
        [Route("fazmineracao")]
        public IActionResult FazMineracao([FromQuery] DadosMineracaoFiltro filtro)
        {
            // Although this is a POST, the filter comes from the query string. The domain receives
            // it by ref, but nothing it changes is sent back; the client gets an empty 200.
            GetBaseParaRotinas().GetAcessoCore().GetDominioMineracao().FazMineracao(ref filtro);
            return Ok();
        }

        //// GET: v1/empresas/contrato
        [HttpGet]
        [Route("contrato")]
        [ProducesResponseType(typeof(DadosResumoContratoNET), 200)]
        public IActionResult BuscaResumoContrato()
        {
            DadosResumoContratoNET resumoContrato = new DadosResumoContratoNET();
            // The contract summary starts as a new instance that the personalization domain fills
            // by ref; the same read is reused after applying personalization below.
            GetBaseParaRotinas().GetAcessoCore().GetDominioPersonalizacao().BuscaResumoContrato(ref resumoContrato);
            return Ok(resumoContrato);
        }

        //// GET: v1/empresas/verificapersonalizacao
        [HttpGet]
        [Route("verificapersonalizacao")]
        [ProducesResponseType(typeof(DadosVerificaPersonalizacao), 200)]
        public IActionResult VerificaPersonalizacao()
        {
            DadosVerificaPersonalizacao dadosVerificaPersonalizacao = new DadosVerificaPersonalizacao();
            GetBaseParaRotinas().GetAcessoCore().GetDominioPersonalizacao().VerificaPersonalizacao(ref dadosVerificaPersonalizacao);
            return Ok(dadosVerificaPersonalizacao);
        }

        //// GET: v1/empresas/comparapersonalizacao
        [HttpGet]
        [Route("comparapersonalizacao")]
        [ProducesResponseType(typeof(DadosResumoPersonalizacao), 200)]
        public IActionResult ComparaPersonalizacao()
        {
            DadosResumoPersonalizacao dadosResumoPersonalizacao = new DadosResumoPersonalizacao();
            GetBaseParaRotinas().GetAcessoCore().GetDominioPersonalizacao().ComparaPersonalizacao(ref dadosResumoPersonalizacao);
            return Ok(dadosResumoPersonalizacao);
        }

        //// POST: v1/empresas/aplicapersonalizacao
        [HttpPost]
        [Route("aplicapersonalizacao")]
        [ProducesResponseType(typeof(DadosResumoContratoNET), 200)]
        public IActionResult AplicaPersonalizacao([FromBody] List<DadosConfirmacaoPersonalizacao> listaDadosConfirmacao)
        {
            // The order matters: the confirmations are applied first so that the contract summary
            // read next reflects them. That summary, not the submitted list, is the response body.
            GetBaseParaRotinas().GetAcessoCore().GetDominioPersonalizacao().AplicaPersonalizacao(listaDadosConfirmacao);
            DadosResumoContratoNET resumoContrato = new DadosResumoContratoNET();
            GetBaseParaRotinas().GetAcessoCore().GetDominioPersonalizacao().BuscaResumoContrato(ref resumoContrato);
            return Ok(resumoContrato);
        }

        //// GET: v1/empresas/personalizacao
        [HttpGet]
        [Route("personalizacao")]
        [ProducesResponseType(typeof(DadosPersonalizacaoNET), 200)]
        public IActionResult BuscaPersonalizacao()
        {
            DadosPersonalizacaoNET dados = new DadosPersonalizacaoNET();
            GetBaseParaRotinas().GetAcessoCore().GetDominioPersonalizacao().BuscaPersonalizacao(ref dados);
            return Ok(dados);
        }

        //// GET: v1/empresas/datasistema
        [HttpGet]
        [Route("datasistema")]
        [ProducesResponseType(typeof(string), 200)]
        public IActionResult BuscaDataSistema()
        {
            string dataSistema = string.Empty;
            // The system date is returned as whatever string the domain writes, with no parsing or
            // formatting here; an untouched value yields an empty string.
            GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioEmpresas().GetDataSistema(ref dataSistema);
            return Ok(dataSistema);
        }
    }
}
