using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Net;
using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Controllers
{
    /// <summary>
    /// Classe de workspace
    /// </summary>
    [ApiController, Route("v1/workspaces"), EnableCors("CORSPolicy"), Authorize]
    public class WorkspaceController : WKControllerBase
    {
        #region Cards

        /// <summary>
        /// Método responsável por realizar a leitura de todos os cards de todos os módulos.
        /// </summary>
        /// <returns>lista de modulos e seus respectivos cards</returns>
        [HttpGet("cards")]
        [ProducesResponseType(typeof(DadosCard), 200)]
        public IActionResult GetDadosCard()
        {
            List<DadosCardModulo> dadosCardModulo = new List<DadosCardModulo>();
            DadosCardFiltro dadosCardFiltro = new DadosCardFiltro();
            // The filter is passed with no fields set, so the domain call gets no narrowing from
            // the request and fills the list through the ref argument. If it adds nothing, an
            // empty list is returned with 200.
            GetBaseParaRotinas().GetAcessoCore().GetDominioCards().BuscaCard(dadosCardFiltro, ref dadosCardModulo);
            return Ok(dadosCardModulo);
        }

        #endregion Cards

        #region Workspace

        /// <summary>
        /// Método responsável por realizar a leitura dos workspaces da área de negócio e do módulo informados.
        /// </summary>
        /// <returns>Informações do workspace</returns>
        [HttpGet]
        [ProducesResponseType(typeof(DadosWorkspaceBase), 200)]
        public IActionResult GetWorkspaces(
            [FromQuery]
            uint idAreaNegocio,
            [FromQuery]
            uint idModulo
            )
        {
            DadosWorkspaceBase dadosWorkspaceBase = new DadosWorkspaceBase();
            // Both ids come from the query string as uint. A missing or negative value fails model
            // binding, and an absent one reaches the domain as 0.
            GetBaseParaRotinas().GetAcessoCore().GetDominioWorkspaces().BuscaWorkspaces(idAreaNegocio, idModulo, ref dadosWorkspaceBase);
            return Ok(dadosWorkspaceBase);
        }

        /// <summary>
        /// Método responsável por gravar o workspace informado pelo usuário no sistema
        /// </summary>
        /// <param name="dadosWorkspace">Dados do workspace.</param>
        /// <returns>O id do workspace cadastrado caso tenha sucesso.</returns>
        [HttpPost]
        [ProducesResponseType(typeof(uint), 200)]
        public IActionResult GravaWorkspace(DadosWorkspace dadosWorkspace)
        {
            GetBaseParaRotinas().GetAcessoCore().GetDominioWorkspaces().GravaWorkspace(ref dadosWorkspace);
            // The id is read only after the ref call, so the response carries whatever id the
            // domain wrote into the object. If the domain does not set it, the id sent in the
            // request, or its default, is returned.
            return Ok(dadosWorkspace.id);
        }

        /// <summary>
        /// Método responsável por verificar se existe o workspace de acordo com o nome.
        /// </summary>
        /// <param name="nome">O nome do workspace.</param>
        /// <returns>Id do workspace</returns>
        [HttpGet("existe")]
        [ProducesResponseType(typeof(uint), 200)]
        public IActionResult ExisteWorkspace([FromQuery] string nome)
        {
            // This value stays 0 unless ExisteWorkspace writes to it, so 0 is what the client gets
            // when nothing sets it.
            uint idWorkspace = 0;
            DadosWorkspaceFiltro dadosWorkspaceFiltro = new DadosWorkspaceFiltro
            {
                Nome = nome
            };
            GetBaseParaRotinas().GetAcessoCore().GetDominioWorkspaces().ExisteWorkspace(dadosWorkspaceFiltro, ref idWorkspace);
            return Ok(idWorkspace);
        }

        /// <summary>
        /// Atualiza o worspace.
        /// </summary>
        /// <param name="id">Id do worspace</param>
        /// <param name="dadosWorkspace">Dados do worspace</param>
        [HttpPatch("{id}")]
        public IActionResult AtualizaWorkspace(uint id, DadosWorkspace dadosWorkspace)
        {
            // The route id is passed apart from the body, so the body's own id field does not
            // choose which workspace is updated here.
            GetBaseParaRotinas().GetAcessoCore().GetDominioWorkspaces().AtualizaWorkspace(id, ref dadosWorkspace);
            return Ok();
        }

        /// <summary>
        /// Método responsável por realizar a exclusão do workspace selecionado do sistema
        /// </summary>
        /// <param name="id">Id do workspace</param>
        [HttpDelete("{id}")]
        public IActionResult RemoveWorkspace(uint id)
        {
            // No status is returned by the domain call, so the response is always 200 when no
            // exception occurs.
            GetBaseParaRotinas().GetAcessoCore().GetDominioWorkspaces().RemoveWorkspace(id);
            return Ok();
        }

        /// <summary>
        /// Atualiza o ultimo acesso no workspace
        /// </summary>
        /// <param name="dadosUltimoAcesso">Id do worspace assim como o id da area de negocio e id de modulo</param>
        [HttpPatch]
        public IActionResult AtualizaUltimoAcesso(
            DadosWorkspaceUltimoAcesso dadosUltimoAcesso)
        {
            // This PATCH has no route id, so the workspace, business area and module ids all come
            // from the request body. A missing body field binds to its default value.
            GetBaseParaRotinas().GetAcessoCore().GetDominioWorkspaces().AtualizaUltimoAcesso(dadosUltimoAcesso.id, dadosUltimoAcesso.idAreaNegocio, dadosUltimoAcesso.idModulo);
            return Ok();
        }

        #endregion Workspace

        #region Alertas

        /// <summary>
        /// Método responsável por realizar a leitura de todos os alertas cadastrados pelo usuario.
        /// </summary>
        /// <returns>Lista de objetos do tipo DadosAlerta</returns>
        [HttpGet("alertas")]
        [ProducesResponseType(typeof(List<DadosAlerta>), 200)]
        public IActionResult GetDadosAlerta()
        {
            List<DadosAlerta> dadosAlerta = new List<DadosAlerta>();
            // The list is filled by the domain through the ref argument. An empty list still
            // returns 200.
            GetBaseParaRotinas().GetAcessoCore().GetDominioAlertas().BuscaAlerta(ref dadosAlerta);
            return Ok(dadosAlerta);
        }

        #endregion Alertas

        #region Permissões

        /// <summary>
        /// Verifica se o usuário possui acesso ao workspace e retorna suas permissões de edição e exclusão.
        /// </summary>
        [HttpGet("permissao")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult BuscaInformacoesAcessoWorkspace()
        {
            DadosAcessoTela dadosAcessoTela = new DadosAcessoTela();

            HttpStatusCode httpStatusCode = GetBaseParaRotinas().GetAcessoCore().GetDominioAcessosCore().BuscaInformacoesAcessoWorkspace(ref dadosAcessoTela);

            // Any status other than OK is passed on to the client as is, without the access data.
            // Only OK returns the filled object.
            return httpStatusCode == HttpStatusCode.OK ? Ok(dadosAcessoTela) : StatusCode((int)httpStatusCode);
        }

        #endregion Permissões

        #region Card Personalizado

        /// <summary>
        /// Método responsável por realizar a leitura de todos os cards personalizados
        /// </summary>
        [HttpGet("conteudoexterno")]
        [ProducesResponseType(typeof(List<DadosGrupoCardPersonalizado>), 200)]
        public IActionResult GetCardPersonalizado()
        {
            List<DadosGrupoCardPersonalizado> dadosCardPersonalizado = new List<DadosGrupoCardPersonalizado>();
            HttpStatusCode httpStatusCode = GetBaseParaRotinas().GetAcessoCore().GetDominioCards().BuscaTodosCardsPersonalizados(ref dadosCardPersonalizado);

            // A non-OK status from the domain is returned with no body. On OK, the list may still
            // be empty.
            return httpStatusCode == HttpStatusCode.OK ? Ok(dadosCardPersonalizado) : StatusCode((int)httpStatusCode);
        }

        /// <summary>
        /// Método responsável por realizar a leitura do card personalizado selecionado
        /// </summary>
        /// <param name="id">Id do card personalizado</param>
        [HttpGet("conteudoexterno/{id}")]
        [ProducesResponseType(typeof(DadosSimplificadoCardPersonalizado), 200)]
        public IActionResult GetCardPersonalizado(uint id)
        {
            DadosSimplificadoCardPersonalizado dadosCardPersonalizado = new DadosSimplificadoCardPersonalizado();
            HttpStatusCode httpStatusCode = GetBaseParaRotinas().GetAcessoCore().GetDominioCards().LeCardPersonalizado(id, ref dadosCardPersonalizado);

            // The id comes from the route. Any non-OK status from the domain, whatever its cause,
            // is sent with no body.
            return httpStatusCode == HttpStatusCode.OK ? Ok(dadosCardPersonalizado) : StatusCode((int)httpStatusCode);
        }

        /// <summary>
        /// Método responsável por verificar a existencia do card personalizado a partir do nome.
        /// </summary>
        /// <param name="nome">Nome do card personalizado</param>
        /// <returns>Id do card personalizado</returns>
        [HttpGet("conteudoexterno/existe")]
        [ProducesResponseType(typeof(uint), 200)]
        public IActionResult ExisteCardPersonalizado([FromQuery] string nome)
        {
            uint idCard = 0;
            HttpStatusCode httpStatusCode = GetBaseParaRotinas().GetAcessoCore().GetDominioCards().ExisteCardPersonalizado(nome, ref idCard);
            // idCard starts at 0, so if the domain leaves it unchanged, 0 is sent on OK. A non-OK
            // status is returned without an id.
            return httpStatusCode == HttpStatusCode.OK ? Ok(idCard) : StatusCode((int)httpStatusCode);
        }

        /// <summary>
        /// Método responsável por gravar o card personalizado de acordo com as informações.
        /// </summary>
        /// <returns>Id do Card e Id do grupo para redirecionamento.</returns>
        [HttpPost("conteudoexterno")]
        [ProducesResponseType(typeof(DadosCardPersonalizado), 200)]
        public IActionResult GravaCardPersonalizado()
        {
            DadosCardPersonalizado dadosCardPersonalizado = new DadosCardPersonalizado();
            // This action binds no parameter, so the object starts empty and everything in it
            // comes from the domain call. On OK, the filled object carries the card id and group
            // id the client uses to redirect.
            HttpStatusCode httpStatusCode = GetBaseParaRotinas().GetAcessoCore().GetDominioCards().GravaCardPersonalizado(ref dadosCardPersonalizado);
            return httpStatusCode == HttpStatusCode.OK ? Ok(dadosCardPersonalizado) : StatusCode((int)httpStatusCode);
        }

        /// <summary>
        /// Método responsável por realizar a atualização do card personalizado.
        /// </summary>
        /// <param name="id">Id do card personalizado</param>
        /// <param name="dadosCardSimplificado">Dados do card personalizado</param>
        [HttpPatch("conteudoexterno/{id}")]
        [ProducesResponseType(typeof(DadosSimplificadoCardPersonalizado), 200)]
        public IActionResult AtualizaCardPersonalizado(uint id, DadosSimplificadoCardPersonalizado dadosCardSimplificado)
        {
            HttpStatusCode httpStatusCode = GetBaseParaRotinas().GetAcessoCore().GetDominioCards().AtualizaCardPersonalizado(id, ref dadosCardSimplificado);

            // The response is the domain's status code with no body, even on success.
            return StatusCode((int)httpStatusCode);
        }

        /// <summary>
        /// Método responsável por excluir o card personalizado selecionado.
        /// </summary>
        [HttpDelete("conteudoexterno/{id}")]
        [ProducesResponseType(200)]
        public IActionResult ExcluiCardPersonalizado(uint id, DadosWorkspaceEdicao dadosWorkspace)
        {
            // The card id comes from the route, and the workspace id is read from the body bound
            // to the DELETE request. The domain call returns no status here, so the response is
            // always 200.
            GetBaseParaRotinas().GetAcessoCore().GetDominioCards().ExcluiCardPersonalizado(id, dadosWorkspace.IdWorkspace);
            return Ok();
        }

        /// <summary>
        /// Método responsável por buscar as informações de acesso do card personalizado
        /// </summary>
        [HttpGet("conteudoexterno/permissao")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult BuscaInformacoesAcessoCardPersonalizado()
        {
            DadosAcessoTela dadosAcessoTela = new DadosAcessoTela();
            // This follows the same pattern as the workspace permission lookup: the access data is
            // returned only on OK, and any other status is sent with no body.
            HttpStatusCode httpStatusCode = GetBaseParaRotinas().GetAcessoCore().GetDominioAcessosCore().BuscaInformacoesAcessoCardPersonalizado(ref dadosAcessoTela);

            return httpStatusCode == HttpStatusCode.OK ? Ok(dadosAcessoTela) : StatusCode((int)httpStatusCode);
        }

        #endregion Card Personalizado
    }
}
