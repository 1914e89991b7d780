/*
 * Gives the client, screen by screen, its DadosAcessoTela. Each GET under
 * v1/telas/{module}/{screen}/config creates an empty DadosAcessoTela and passes it by ref to the
 * access-screens domain of the module named in the route. The response is 200 with whatever object
 * the variable holds afterwards. The module accessor picks the domain: Gerenciador, Empresarial,
 * Compras, RVI, GED, Producao, Financeiro or TributacaoConsumo. Actions share no state, so a new
 * screen is one more action of the same shape.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Authorization;

using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Controllers
{
    /// <summary>
    /// [Authorize] on the class covers every action, and the policy named CORSPolicy applies to
    /// each response.
    /// </summary>
    [ApiController]
    [Route("v1/telas")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class TelaController : WKControllerBase
    {
        /// <summary>
        /// Contract screen of the Gerenciador module; GetDadosAcessoFaturamento below uses the same
        /// domain object.
        /// </summary>
        [HttpGet("gerenciador/contratos/config")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoContrato()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            // Because dados is passed by ref, the domain may replace it; the response carries the
            // object the variable points to after the call, not necessarily the one created above.
            GetBaseParaRotinas().GetAcessoGerenciador().GetDominioAcessoTelasGerenciador().BuscaInformacoesAcessoTelaContrato(ref dados);

            // If the domain sets dados to null, ASP.NET Core's default formatters write Ok(null)
            // as 204 No Content instead of a 200 body; the same holds for every action here.
            return Ok(dados);
        }

        [HttpGet("gerenciador/faturamento/config")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoFaturamento()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            GetBaseParaRotinas().GetAcessoGerenciador().GetDominioAcessoTelasGerenciador().BuscaInformacoesAcessoTelaFaturamento(ref dados);

            return Ok(dados);
        }

        /// <summary>
        /// The Empresarial module serves two screens here, this one and credenciaissiscomex at the
        /// end of the class.
        /// </summary>
        [HttpGet("empresarial/indice/config")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoIndice()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioAcessoTelasEmpresarial().BuscaInformacoesAcessoTelaIndice(ref dados);

            return Ok(dados);
        }

        /// <summary>
        /// Five actions go to the Compras access domain: ordenscompras, registroentradas,
        /// conhecimentostransportes, solicitacoescompras and cotacoes.
        /// </summary>
        [HttpGet("compras/ordenscompras/config")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoOrdensCompras()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            GetBaseParaRotinas().GetAcessoCompras().GetDominioAcessoTelasCompras().BuscaInformacoesAcessoTelaOrdensCompras(ref dados);

            return Ok(dados);
        }

        [HttpGet("compras/registroentradas/config")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoRegistroEntradas()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            GetBaseParaRotinas().GetAcessoCompras().GetDominioAcessoTelasCompras().BuscaInformacoesAcessoTelaRegistroEntradas(ref dados);

            return Ok(dados);
        }

        [HttpGet("compras/conhecimentostransportes/config")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoConhecimentosTransportes()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            // The route is plural while the domain method is
            // BuscaInformacoesAcessoTelaConhecimentoTransportes, which matters when searching for
            // it.
            GetBaseParaRotinas().GetAcessoCompras().GetDominioAcessoTelasCompras().BuscaInformacoesAcessoTelaConhecimentoTransportes(ref dados);

            return Ok(dados);
        }

        /// <summary>
        /// The only RVI screen in this controller.
        /// </summary>
        [HttpGet("rvi/arquivoseletronicos/config")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoArquivosEletronicos()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            GetBaseParaRotinas().GetAcessoRVI().GetDominioAcessoTelasRVI().BuscaInformacoesAcessoTelaArquivosEletronicos(ref dados);

            return Ok(dados);
        }

        [HttpGet("compras/solicitacoescompras/config")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoSolicitacoesCompras()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            GetBaseParaRotinas().GetAcessoCompras().GetDominioAcessoTelasCompras().BuscaInformacoesAcessoTelaSolicitacoesCompras(ref dados);

            return Ok(dados);
        }

        [HttpGet("compras/cotacoes/config")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoCotacoes()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            GetBaseParaRotinas().GetAcessoCompras().GetDominioAcessoTelasCompras().BuscaInformacoesAcessoTelaCotacoes(ref dados);

            return Ok(dados);
        }

        /// <summary>
        /// Three GED screens follow, and routes and domain names differ, e.g.
        /// controlerevisaodocumentos maps to BuscaInformacoesAcessoTelaRevisaoDeDocumentos.
        /// </summary>
        [HttpGet("ged/registrodocumentosdigitais/config")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoDocumentosDigitais()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            GetBaseParaRotinas().GetAcessoGED().GetDominioAcessoTelasGED().BuscaInformacoesAcessoTelaDocumentosDigitais(ref dados);

            return Ok(dados);
        }

        [HttpGet("ged/controlerevisaodocumentos/config")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoControleDeRevisaoDeDocumentos()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            GetBaseParaRotinas().GetAcessoGED().GetDominioAcessoTelasGED().BuscaInformacoesAcessoTelaRevisaoDeDocumentos(ref dados);

            return Ok(dados);
        }

        [HttpGet("ged/uploadarquivos/config")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoUploadArquivos()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            // This domain method has no Tela in its name, unlike most of its siblings.
            GetBaseParaRotinas().GetAcessoGED().GetDominioAcessoTelasGED().BuscaInformacoesAcessoUploadArquivos(ref dados);

            return Ok(dados);
        }

        /// <summary>
        /// Producao serves ordensproducao here and demandasproducao further down through the same
        /// domain object.
        /// </summary>
        [HttpGet("producao/ordensproducao/config")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoOrdensProducao()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            GetBaseParaRotinas().GetAcessoProducao().GetDominioAcessoTelasProducao().BuscaInformacoesAcessoTelaOrdensProducao(ref dados);

            return Ok(dados);
        }

        [HttpGet("financeiro/conciliacaotesourariabanco/config")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoConciliacaoTesourariaBanco()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            // The Financeiro conciliacaotesourariabanco screen, read through GetAcessoFinanceiro.
            GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioAcessoTelasFinanceiro().BuscaInformacoesAcessoTelaConciliacaoTesourariaBanco(ref dados);

            return Ok(dados);
        }

        [HttpGet("producao/demandasproducao/config")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoDemandasProducao()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            GetBaseParaRotinas().GetAcessoProducao().GetDominioAcessoTelasProducao().BuscaInformacoesAcessoTelaDemandasProducao(ref dados);

            return Ok(dados);
        }

        [HttpGet("tributacaoconsumo/geracaonfdebitocredito/config")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoGeracaoNFDebitoCredito()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            // The TributacaoConsumo accessor and its domain are used only by this action in this
            // controller.
            GetBaseParaRotinas().GetAcessoTributacaoConsumo().GetDominioAcessoTelasTributacaoConsumo().BuscaInformacoesAcessoTelaGeracaoNFDebitoCredito(ref dados);

            return Ok(dados);
        }

        [HttpGet("empresarial/credenciaissiscomex/config")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoCredenciaisSiscomex()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            // This method also lacks Tela in its name and spells SISCOMEX in capitals, while the
            // route uses credenciaissiscomex.
            GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioAcessoTelasEmpresarial().BuscaInformacoesAcessoCredenciaisSISCOMEX(ref dados);

            return Ok(dados);
        }
    }
}
