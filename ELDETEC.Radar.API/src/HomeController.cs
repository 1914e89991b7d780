/*
 * Handles sign-in, sign-out and pre-login lookups under v1, plus survey, preview-feature and
 * explorer-hash endpoints. The two login actions share one flow: build or receive a DadosProfiler,
 * let the authentication domain complete it by ref, reject with 401 when Sessao is still 0, and
 * otherwise issue a token through TokenService. Each then blanks the password and returns the
 * profiler together with the token. The class has no [Authorize] of its own, so each action's
 * attribute, or its absence, decides access. The remaining actions follow the
 * fill-by-ref-and-return pattern through GetBaseParaRotinas().
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using ELDETEC.Radar.API.Core.Services;
using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Controllers
{
    [ApiController]
    [Route("v1")]
    [EnableCors("CORSPolicy")]
    public class HomeController: WKControllerBase
    {
        // POST: v1/login
        [HttpPost]
        [Route("login")]
        [AllowAnonymous]
        public IActionResult Authenticate([FromBody] DadosProfiler profiler)
        {
            // Login completes the same profiler instance by ref. A Sessao of 0 after the call is
            // the only failure signal checked, and it maps to 401 with no body.
            GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioAutenticacao().Login(ref profiler);

            if (profiler.Sessao == 0)
                return Unauthorized();

            // The token is built before the password is blanked, so token generation sees the
            // profiler exactly as Login left it.
            string token = TokenService.GenerateTokenAPI(profiler);

            //// Esconde a senha
            profiler.Usuario.Password = "";

            // The anonymous object serializes with dadosUsuario and token properties; dadosUsuario
            // is the profiler whose password was just cleared.
            var retorno = new
            {
                dadosUsuario = profiler,
                token = token
            };

            return Ok(retorno);
        }

        /** 
        * @api {post} /v1/login-cloud Login no Radar
        * @apiVersion 2.0.0
        * @apiName Login-Cloud
        * @apiGroup Home
        */
        [HttpPost]
        [Route("login-cloud")]
        [AllowAnonymous]
        public IActionResult AuthenticateCloud([FromBody] DadosLoginCloud dadosLogin)
        {
            // The nested Usuario = { ... } initializer sets properties on the Usuario instance
            // that the DadosProfiler constructor already holds rather than creating one, so it
            // depends on that property being non-null.
            DadosProfiler profiler = new DadosProfiler
            {
                Usuario =
                {
                    Username = dadosLogin.Usuario,
                    Password = dadosLogin.Senha
                },
                Empresa = dadosLogin.Empresa,
                Terminal = dadosLogin.Terminal
            };

            // After LoginCloud, only Sessao is checked; from here on the flow matches
            // Authenticate, including token creation before the password is cleared.
            GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioAutenticacao().LoginCloud(ref profiler);

            if (profiler.Sessao == 0)
                return Unauthorized();

            string token = TokenService.GenerateTokenAPI(profiler);

            //// Esconde a senha
            profiler.Usuario.Password = "";

            var retorno = new
            {
                dadosUsuario = profiler,
                token = token
            };

            return Ok(retorno);
        }

        //// POST: v1/releasenotes
        [HttpPost]
        [Route("releasenotes")]
        [Authorize]
        public IActionResult ReleaseNotes()
        {
            // No request data is passed to the domain; the action answers 200 unless the call
            // throws.
            GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioAutenticacao().GravaReleaseNotes();
            return Ok();
        }

        //// PATCH: v1/logout
        [HttpPatch]
        [Route("logout")]
        [Authorize]
        public IActionResult Logout()
        {
            GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioAutenticacao().Logout();
            return Ok();
        }

        //// GET: v1/empresas
        [HttpGet]
        [Route("empresas")]
        [ProducesResponseType(typeof(DadosDataBase), 200)]
        public IActionResult BuscaBaseDados([FromQuery] string usuarioWindows)
        {
            var dadosDataBase = new List<DadosDataBase>();
            // This action, like the terminal and module lookups below, carries no [Authorize], and
            // the class has none. The query value is handed to the domain as received.
            GetBaseParaRotinas().GetAcessoCore().GetDominioDataBase().BuscaDataBases(ref dadosDataBase, usuarioWindows);

            return Ok(dadosDataBase);
        }

        //// GET: v1/terminais
        [HttpGet]
        [Route("terminais")]
        [ProducesResponseType(typeof(DadosTerminalAlocado), 200)]
        public IActionResult BuscaTerminais([FromQuery] string empresa)
        {
            var terminais = new List<DadosTerminalAlocado>();
            // Terminals are looked up for the company named in the query string. The result list
            // is filled by ref and sent back even when empty.
            GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioTerminalAlocado().BuscaTerminais(empresa, ref terminais);

            return Ok(terminais);
        }

        //// GET: v1/modulos
        [HttpGet]
        [Route("modulos")]
        [ProducesResponseType(typeof(DadosModuloRadar), 200)]
        public IActionResult BuscaModulosRadar()
        {
            var modulos = new List<DadosModuloRadar>();
            GetBaseParaRotinas().GetAcessoCore().GetDominioDataBase().BuscaModulos(ref modulos);

            return Ok(modulos);
        }

        //// POST: v1/conversao
        [HttpPost]
        [Route("conversao")]
        [Authorize]
        public IActionResult Conversao([FromBody] DadosConversao conversao)
        {
            // Conversao receives the body by ref, but nothing it writes is returned; the client
            // only gets 200.
            GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioAutenticacao().Conversao(ref conversao);
            return Ok();
        }

        //// POST: v1/nps/url
        [HttpPost]
        [Route("nps/url")]
        [Authorize]
        public IActionResult MontaURL([FromBody] DadosPesquisaNPSURL dados)
        {
            var dadosURL = new DadosURLNPS();
            // The survey request goes in by value with an empty result object by ref; the filled
            // dadosURL is the response.
            GetBaseParaRotinas().GetAcessoCore().GetDominioNPS().MontaURL(dados, ref dadosURL);

            return Ok(dadosURL);
        }

        //// POST: v1/nps/pesquisarealizada
        [HttpPost]
        [Route("nps/pesquisarealizada")]
        [Authorize]
        public IActionResult PesquisaRealizada([FromBody] DadosPesquisaRealizada dados)
        {
            GetBaseParaRotinas().GetAcessoCore().GetDominioNPS().GravaPesquisaRealizada(dados);

            return Ok();
        }

        //// GET: /v1/previewfeatures
        [HttpGet]
        [Route("previewfeatures")]
        [Authorize]
        public IActionResult BuscaPreviewFeatures([FromQuery] DadosConsultaPreviewFeature dadosConsultaPreviewFeature)
        {
            DadosPreviewFeature dadosPreviewFeature = new DadosPreviewFeature();
            // The query-bound request is passed by value, while the result object is filled by ref
            // and returned as is.
            GetBaseParaRotinas().GetAcessoCore().GetDominioPreviewFeatures().GetPreviewFeaturesRadar(dadosConsultaPreviewFeature, ref dadosPreviewFeature);
            return Ok(dadosPreviewFeature);
        }

        //// GET: v1/empresarial/wkexplorer
        [HttpGet]
        [Route("empresarial/wkexplorer")]
        [Authorize]
        [ProducesResponseType(typeof(DadosWKExplorer), 200)]
        public IActionResult CreateWKSExplorerPassHash()
        {
            var dadosWKExplorer = new DadosWKExplorer();
            // The domain writes the generated hash data into the object passed by ref, and that
            // object is the response.
            GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioWKExplorer().CreateWKSExplorerPassHash(ref dadosWKExplorer);
            return Ok(dadosWKExplorer);
        }

    }
}
