/*
 * Serves read-only HTTP GET endpoints for dashboard cards (a news link, company data, PIN entries
 * and their filter options) and for many lookups that either list records matching a filter or
 * check one code. Each action creates an empty result container and passes it by ref to a domain
 * object reached through GetBaseParaRotinas(). It then serializes whatever that variable holds
 * once the call returns. Card, PIN, payment-form and shortcut actions go through
 * GetAcessoEmpresarial(). The list/existe lookup pairs go through
 * GetAcessoCore().GetDominioConsultas(), and each pair shares one response family. Only GetCardPIN
 * and ExisteAtalho turn a status reported by the domain into a non-200 response.
 */
using System;
using System.Net;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using ELDETEC.Radar.API.Model;


namespace ELDETEC.Radar.API.Controllers.Empresarial
{
    /// <summary>
    /// The class-level attributes apply to every action. [Authorize] rejects the request before any
    /// binding or action code runs. [ApiController] by default answers 400 when query binding
    /// fails, so the action body never sees a badly bound value. The CORS policy named "CORSPolicy"
    /// governs browser cross-origin calls. Every route below is relative to v1/cards, so
    /// GetClientes answers GET v1/cards/empresarial/clientes.
    /// </summary>
    [ApiController]
    [Route("v1/cards")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class CardsEmpresarialController : WKControllerBase
    {
        /// <summary>
        /// GET v1/cards/wknews answers with a JSON object that has a single property, url, filled
        /// by the user-profile domain.
        /// </summary>
        [HttpGet("wknews")]
        public IActionResult GetCardWKNews()
        {
            // C# requires a ref argument to be definitely assigned, so url needs a starting value
            // before BuscaURLWKNews can overwrite it.
            string url = "";

            // The URL comes back through the ref parameter, not a return value. Nothing is read
            // from the call, so the action answers 200 whenever the call returns without throwing.
            this.GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioPerfilUsuario().BuscaURLWKNews(ref url);

            // The anonymous object serializes to an object keyed "url". Renaming the property
            // changes the JSON that clients read.
            return Ok(new
            {
                url = url
            });
        }

        /// <summary>
        /// GET v1/cards/empresarial-free route "empresa" returns the company card, which
        /// GetDominioFilial() fills rather than the consultas domain.
        /// </summary>
        [HttpGet("empresa")]
        [ProducesResponseType(200, Type = typeof(DadosCardEmpresa))]
        public IActionResult GetCardEmpresa()
        {
            // A fresh instance is created on every request, so nothing from an earlier request can
            // leak into this card.
            DadosCardEmpresa dadosCard = new DadosCardEmpresa();

            // Because the argument is ref, BuscaInformacoesCardEmpresa may fill this instance or
            // swap in another one. The response is whatever dadosCard references when the call
            // returns.
            this.GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioFilial().BuscaInformacoesCardEmpresa(ref dadosCard);
            return Ok(dadosCard);
        }

        /// <summary>
        /// The [FromQuery] attribute is needed here. Without it, [ApiController] would infer that a
        /// complex type such as DadosCardFiltroPiN comes from the request body, which a GET does
        /// not carry. Each property of the filter binds from a query key of the same name. It is
        /// the same type that GET pin/filtro returns.
        /// </summary>
        [HttpGet("pin")]
        [ProducesResponseType(200, Type = typeof(DadosCardPiN))]
        public IActionResult GetCardPIN([FromQuery] DadosCardFiltroPiN filtro)
        {
            // Holds the status reported by the PIN domain, which decides between the list and a
            // bare status response.
            HttpStatusCode retorno;
            // The list starts empty. If the domain adds nothing and reports OK, the client gets
            // 200 with an empty JSON array.
            var pins = new System.Collections.Generic.List<DadosCardPiN>();

            // This is one of only two calls in the class whose returned HttpStatusCode is read.
            // The pins themselves come back through the ref list.
            retorno = this.GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioPIN().BuscaInformacoesCardPiN(filtro, ref pins);
            // Any status other than OK is passed straight through, including other 2xx codes such
            // as 204, and the list is discarded. For example, a domain result of NotFound reaches
            // the client as 404 with no pins.
            if (retorno != HttpStatusCode.OK)
                return StatusCode((int)retorno);

            // Reached only when the domain reported OK. The list is serialized as a JSON array of
            // DadosCardPiN.
            return Ok(pins);
        }

        /// <summary>
        /// Returns a DadosCardFiltroPiN filled by BuscaFiltroPiN. Its shape matches what GetCardPIN
        /// binds from the query string.
        /// </summary>
        [HttpGet("pin/filtro")]
        [ProducesResponseType(200, Type = typeof(DadosCardFiltroPiN))]
        public IActionResult BuscaFiltroPiN()
        {
            // The filter starts as a default-constructed instance, and the domain call fills or
            // replaces it.
            DadosCardFiltroPiN retorno = new DadosCardFiltroPiN();

            // No status is read, so this action answers 200 whenever the call returns.
            this.GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioPIN().BuscaFiltroPiN(ref retorno);
            return Ok(retorno);
        }

        /// <summary>
        /// Lists the situation options for the PIN filter as DadosCardFiltroOpcoesPiN entries.
        /// </summary>
        [HttpGet("pin/situacoes")]
        [ProducesResponseType(200, Type = typeof(DadosCardFiltroOpcoesPiN))]
        public IActionResult GetFiltroSituacoesPiN()
        {
            // The options list starts empty. If the domain adds nothing, the client gets an empty
            // array with 200.
            System.Collections.Generic.List<DadosCardFiltroOpcoesPiN> retorno = new System.Collections.Generic.List<DadosCardFiltroOpcoesPiN>();

            // Uses the same PIN domain as GetCardPIN, but through BuscaInformacoesFiltroSituacoes.
            this.GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioPIN().BuscaInformacoesFiltroSituacoes(ref retorno);
            return Ok(retorno);
        }

        /// <summary>
        /// Lists the gravity options. The element type is shared with pin/situacoes, and only the
        /// domain method differs.
        /// </summary>
        [HttpGet("pin/gravidades")]
        [ProducesResponseType(200, Type = typeof(DadosCardFiltroOpcoesPiN))]
        public IActionResult GetFiltroGravidadePiN()
        {
            // Same empty-list starting point as the situations action, with the same empty-array
            // result when nothing is added.
            System.Collections.Generic.List<DadosCardFiltroOpcoesPiN> retorno = new System.Collections.Generic.List<DadosCardFiltroOpcoesPiN>();

            // BuscaInformacoesFiltroGravidade fills the list through ref, and the list is then
            // returned as is.
            this.GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioPIN().BuscaInformacoesFiltroGravidade(ref retorno);
            return Ok(retorno);
        }

        #region Vendedores
        #region Consulta Vendedores
        /// <summary>
        /// From here on, each lookup area comes as a pair: a filtered list route and an existe
        /// route that takes one code. Both go through GetDominioConsultas().
        /// </summary>
        [HttpGet("empresarial/vendedores")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaVendedores))]
        public IActionResult GetVendedores([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A new container per request. BuscaDadosConsultaVendedores decides what it holds,
            // based on filtroConsulta.
            DadosConsultaVendedores retorno = new DadosConsultaVendedores();

            // The filter is passed as bound. This action does no validation or normalization of
            // its own.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaVendedores(filtroConsulta, ref retorno);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Vendedor Existe
        /// <summary>
        /// The existence check answers with a DadosConsultaVendedoresConteudo object, not a
        /// boolean. This action returns 200 whether or not the code is found, so any
        /// found/not-found distinction has to live inside the returned object.
        /// </summary>
        [HttpGet("empresarial/vendedores/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaVendedoresConteudo))]
        public IActionResult GetExisteVendedor([FromQuery] string codigo)
        {
            // A default-constructed instance is what the client receives if ExisteVendedor leaves
            // it untouched.
            DadosConsultaVendedoresConteudo retorno = new DadosConsultaVendedoresConteudo();

            // codigo is forwarded exactly as it came from the query string, with no trimming or
            // checks here.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteVendedor(codigo, ref retorno);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Compradores
        #region Consulta Compradores
        /// <summary>
        /// Buyers bind a dedicated DadosConsultaFiltroCompradores. Most other lists here use the
        /// shared DadosConsultaFiltro, so a query key that works for buyers may be ignored
        /// elsewhere.
        /// </summary>
        [HttpGet("empresarial/compradores")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaCompradores))]
        public IActionResult GetCompradores([FromQuery] DadosConsultaFiltroCompradores filtroConsulta)
        {
            // The buyer list container is filled through ref by the consultas domain.
            DadosConsultaCompradores retorno = new DadosConsultaCompradores();

            // BuscaDadosConsultaCompradores is the only call in the class that takes
            // DadosConsultaFiltroCompradores.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaCompradores(filtroConsulta, ref retorno);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Comprador Existe
        /// <summary>
        /// Existence check for buyers. It follows the same 200-with-object pattern as the seller
        /// check.
        /// </summary>
        [HttpGet("empresarial/compradores/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaCompradoresConteudo))]
        public IActionResult GetExisteComprador([FromQuery] string codigo)
        {
            // Starts default-constructed and is returned as is if ExisteComprador does not change
            // it.
            DadosConsultaCompradoresConteudo retorno = new DadosConsultaCompradoresConteudo();

            // codigo is the raw query value. If the client omits the key, binding supplies
            // whatever default applies to a missing string.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteComprador(codigo, ref retorno);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Representantes
        #region Consulta Representantes
        /// <summary>
        /// Representatives share BuscaDadosConsultaContas and DadosConsultaContas with clients,
        /// suppliers, carriers, banks and the accounting accounts. Only the ETipoConta argument
        /// tells them apart.
        /// </summary>
        [HttpGet("empresarial/representantes")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaContas))]
        public IActionResult GetRepresentantes([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // The same response type as the other account-style lists, so a client can parse all
            // of them with one model.
            DadosConsultaContas retorno = new DadosConsultaContas();

            // The three-argument overload is used here. Only the saida-recursos and gerencial
            // lists pass a fourth argument, numeroContaBase.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaContas(filtroConsulta, ref retorno, ETipoConta.Representante);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Representante Existe
        /// <summary>
        /// Existence check for a representative. It shares ExisteConta with every other account
        /// type in the class.
        /// </summary>
        [HttpGet("empresarial/representantes/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaContasConteudo))]
        public IActionResult GetExisteRepresentante([FromQuery] string codigo)
        {
            // The same DadosConsultaContasConteudo returned by every ExisteConta route.
            DadosConsultaContasConteudo retorno = new DadosConsultaContasConteudo();

            // ETipoConta.Representante confines the check to representatives. Passing a different
            // value would check the code against another account family.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteConta(codigo, ref retorno, ETipoConta.Representante);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Clientes
        #region Consulta Clientes
        /// <summary>
        /// Client list. It is a copy of the representative action with a different ETipoConta.
        /// </summary>
        [HttpGet("empresarial/clientes")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaContas))]
        public IActionResult GetClientes([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh DadosConsultaContas container for the client list.
            DadosConsultaContas retorno = new DadosConsultaContas();

            // ETipoConta.Cliente selects clients. Clients that are also suppliers are served
            // separately by empresarial/clientesfornecedores.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaContas(filtroConsulta, ref retorno, ETipoConta.Cliente);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Cliente Existe
        /// <summary>
        /// The capital E in "Existe" does not matter to clients, because ASP.NET Core route
        /// matching ignores case. Both .../clientes/existe and .../clientes/Existe reach this
        /// action.
        /// </summary>
        [HttpGet("empresarial/clientes/Existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaContasConteudo))]
        public IActionResult GetExisteCliente([FromQuery] string codigo)
        {
            // Default-constructed result, filled through ref by ExisteConta.
            DadosConsultaContasConteudo retorno = new DadosConsultaContasConteudo();

            // The same ExisteConta call as the representative check, with ETipoConta.Cliente.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteConta(codigo, ref retorno, ETipoConta.Cliente);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Fornecedores
        #region Consulta Fornecedores
        /// <summary>
        /// Supplier list. It binds the shared DadosConsultaFiltro.
        /// </summary>
        [HttpGet("empresarial/fornecedores")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaContas))]
        public IActionResult GetFornecedores([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh container for the supplier list.
            DadosConsultaContas retorno = new DadosConsultaContas();

            // ETipoConta.Fornecedor selects suppliers within BuscaDadosConsultaContas.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaContas(filtroConsulta, ref retorno, ETipoConta.Fornecedor);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Fornecedor Existe
        /// <summary>
        /// As with clients, the capitalized "Existe" segment matches in any case.
        /// </summary>
        [HttpGet("empresarial/fornecedores/Existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaContasConteudo))]
        public IActionResult GetExisteFornecedor([FromQuery] string codigo)
        {
            // Default-constructed result for the supplier check.
            DadosConsultaContasConteudo retorno = new DadosConsultaContasConteudo();

            // Checks codigo among suppliers only, through the shared ExisteConta.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteConta(codigo, ref retorno, ETipoConta.Fornecedor);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Transportadoras
        #region Consulta Transportadoras
        /// <summary>
        /// Carrier list. It uses the same account-style query as clients and suppliers.
        /// </summary>
        [HttpGet("empresarial/transportadoras")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaContas))]
        public IActionResult GetTransportadoras([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh container for the carrier list.
            DadosConsultaContas retorno = new DadosConsultaContas();

            // ETipoConta.Transportadora selects carriers.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaContas(filtroConsulta, ref retorno, ETipoConta.Transportadora);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Transportadora Existe
        /// <summary>
        /// The route again uses a capitalized "Existe", which matches regardless of case.
        /// </summary>
        [HttpGet("empresarial/transportadoras/Existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaContasConteudo))]
        public IActionResult GetExisteTransportadora([FromQuery] string codigo)
        {
            // Default-constructed result for the carrier check.
            DadosConsultaContasConteudo retorno = new DadosConsultaContasConteudo();

            // Checks codigo among carriers only.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteConta(codigo, ref retorno, ETipoConta.Transportadora);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Categorias dos Produtos
        #region Consulta Categorias Produtos (Tabela de categorias)
        /// <summary>
        /// numeroCategoria has no [FromQuery], but [ApiController] infers the query string for a
        /// simple type that is not in the route. A missing numeroCategoria binds as 0. A value such
        /// as -1 or abc cannot convert to uint, so the request is answered 400 before this body
        /// runs.
        /// </summary>
        [HttpGet("empresarial/categorias")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaCategorias))]
        public IActionResult GetCategorias([FromQuery] DadosConsultaFiltro filtroConsulta, uint numeroCategoria)
        {
            // A category list container, filled through ref.
            DadosConsultaCategorias retorno = new DadosConsultaCategorias();

            // numeroCategoria is passed alongside the filter, so the same filter can return
            // different results for different category numbers.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaCategorias(filtroConsulta, ref retorno, numeroCategoria);
            return Ok(retorno);

        }
        #endregion

        #region Consulta categoria existe
        /// <summary>
        /// Both codigo and numeroCategoria identify the entry. The same code may give different
        /// answers under different numeroCategoria values.
        /// </summary>
        [HttpGet("empresarial/categorias/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaCategoriasConteudo))]
        public IActionResult GetExisteCategoria([FromQuery] string codigo, uint numeroCategoria)
        {
            // Default-constructed result for the category check.
            DadosConsultaCategoriasConteudo retorno = new DadosConsultaCategoriasConteudo();

            // ExisteCategoria receives numeroCategoria exactly as bound, which is 0 when the query
            // omits it.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteCategoria(codigo, ref retorno, numeroCategoria);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Tabelas de Preco
        #region Consulta Tabelas Preco
        /// <summary>
        /// tipoTabelaPrecos is an ETipoTabelaPrecos enum bound from the query. It accepts either a
        /// member name or a numeric value, and text that converts to neither fails binding with a
        /// 400.
        /// </summary>
        [HttpGet("empresarial/tabelasprecos")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaTabelasPrecos))]
        public IActionResult GetTabelasPrecos([FromQuery] DadosConsultaFiltro filtroConsulta, ETipoTabelaPrecos tipoTabelaPrecos)
        {
            // A price-table list container, filled through ref.
            DadosConsultaTabelasPrecos retorno = new DadosConsultaTabelasPrecos();

            // The enum is passed as a separate argument, not inside the filter.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaTabelasPrecos(filtroConsulta, ref retorno, tipoTabelaPrecos);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Tabelas Existe
        /// <summary>
        /// The existence check needs the same tipoTabelaPrecos as the list, or it looks in a
        /// different kind of table.
        /// </summary>
        [HttpGet("empresarial/tabelasprecos/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaTabelasPrecosConteudo))]
        public IActionResult GetExisteTabelaPreco([FromQuery] string codigo, ETipoTabelaPrecos tipoTabelaPrecos)
        {
            // Default-constructed result for the price-table check.
            DadosConsultaTabelasPrecosConteudo retorno = new DadosConsultaTabelasPrecosConteudo();

            // ExisteTabelaPreco gets both the raw code and the bound enum value.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteTabelaPreco(codigo, ref retorno, tipoTabelaPrecos);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Filiais
        #region Consulta Filiais
        /// <summary>
        /// Branch list, using the shared filter type.
        /// </summary>
        [HttpGet("empresarial/filiais")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaFiliais))]
        public IActionResult GetFiliais([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh DadosConsultaFiliais container.
            DadosConsultaFiliais retorno = new DadosConsultaFiliais();

            // BuscaDadosConsultaFiliais fills the container through ref.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaFiliais(filtroConsulta, ref retorno);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Filiais Existe
        /// <summary>
        /// Existence check for a branch code.
        /// </summary>
        [HttpGet("empresarial/filiais/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaFiliaisConteudo))]
        public IActionResult GetExisteFilial([FromQuery] string codigo)
        {
            // Default-constructed result for the branch check.
            DadosConsultaFiliaisConteudo retorno = new DadosConsultaFiliaisConteudo();

            // codigo is forwarded unchanged to ExisteFilial.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteFilial(codigo, ref retorno);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Serviços
        #region Consulta Serviços
        /// <summary>
        /// The GetServicos and GetServicosClassificacao routes differ only in the boolean passed to
        /// BuscaDadosConsultaServicos.
        /// </summary>
        [HttpGet("empresarial/servicos")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaServicos))]
        public IActionResult GetServicos([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh service list container.
            DadosConsultaServicos retorno = new DadosConsultaServicos();

            // false here. The /classe route passes true.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaServicos(filtroConsulta, ref retorno, false);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Serviços
        /// <summary>
        /// The same response type and filter as GetServicos. Only the final argument of the domain
        /// call changes.
        /// </summary>
        [HttpGet("empresarial/servicos/classe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaServicos))]
        public IActionResult GetServicosClassificacao([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh container for the /classe variant.
            DadosConsultaServicos retorno = new DadosConsultaServicos();

            // true is the only difference from GetServicos. Swapping the two booleans would swap
            // what the two routes return.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaServicos(filtroConsulta, ref retorno, true);
            return Ok(retorno);

        }
        #endregion

        #region Consultar Servico Existe
        /// <summary>
        /// A single existence check serves both service list variants. It takes no boolean.
        /// </summary>
        [HttpGet("empresarial/servicos/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaServicosConteudo))]
        public IActionResult GetExisteServico([FromQuery] string codigo)
        {
            // Default-constructed result for the service check.
            DadosConsultaServicosConteudo retorno = new DadosConsultaServicosConteudo();

            // ExisteServico receives just the code.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteServico(codigo, ref retorno);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Produtos
        #region Consulta Produto
        /// <summary>
        /// The products follow the same pattern as the services: a plain list, a /classe list
        /// differing only by a boolean, and one existe route.
        /// </summary>
        [HttpGet("empresarial/produtos")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaProdutos))]
        public IActionResult GetProdutos([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh product list container.
            DadosConsultaProdutos retorno = new DadosConsultaProdutos();

            // false for the plain product list.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaProdutos(filtroConsulta, ref retorno, false);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Produto
        /// <summary>
        /// The /classe product list. It is identical to GetProdutos apart from the boolean.
        /// </summary>
        [HttpGet("empresarial/produtos/classe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaProdutos))]
        public IActionResult GetProdutosClassificacao([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh container for the /classe product list.
            DadosConsultaProdutos retorno = new DadosConsultaProdutos();

            // true selects the /classe behaviour inside BuscaDadosConsultaProdutos.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaProdutos(filtroConsulta, ref retorno, true);
            return Ok(retorno);

        }
        #endregion

        #region Consultar Produtos Existe
        /// <summary>
        /// One product existence check with no boolean, shared by both product lists.
        /// </summary>
        [HttpGet("empresarial/produtos/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaProdutosConteudo))]
        public IActionResult GetExisteProduto([FromQuery] string codigo)
        {
            // Default-constructed result for the product check.
            DadosConsultaProdutosConteudo retorno = new DadosConsultaProdutosConteudo();

            // ExisteProduto receives just the code.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteProduto(codigo, ref retorno);
            return Ok(retorno);

        }
        #endregion

        #endregion

        #region Itens de Grade
        #region Consulta Itens de Grade
        /// <summary>
        /// idGrade binds from the query the same way as numeroCategoria. It becomes 0 when omitted,
        /// and a value that cannot convert to uint is answered 400.
        /// </summary>
        [HttpGet("empresarial/grades/itens")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaItensGrade))]
        public IActionResult GetItensGrade([FromQuery] DadosConsultaFiltro filtroConsulta, uint idGrade)
        {
            // A fresh grade item list container.
            DadosConsultaItensGrade retorno = new DadosConsultaItensGrade();

            // idGrade scopes the list, so the same filter gives different items for different
            // grades.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaItensGrade(filtroConsulta, ref retorno, idGrade);
            return Ok(retorno);

        }
        #endregion

        #region Consultar Item de Grade Existe
        /// <summary>
        /// The item code is checked within the grade given by idGrade.
        /// </summary>
        [HttpGet("empresarial/grades/itens/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaItensGradeConteudo))]
        public IActionResult GetExisteItemGrade([FromQuery] string codigo, uint idGrade)
        {
            // Default-constructed result for the grade item check.
            DadosConsultaItensGradeConteudo retorno = new DadosConsultaItensGradeConteudo();

            // Both the code and idGrade go to ExisteItemGrade.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteItemGrade(codigo, ref retorno, idGrade);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Usuários
        #region Consulta Usuários
        /// <summary>
        /// User list, using the shared filter.
        /// </summary>
        [HttpGet("empresarial/usuarios")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaUsuarios))]
        public IActionResult GetUsuarios([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh user list container.
            DadosConsultaUsuarios retorno = new DadosConsultaUsuarios();

            // BuscaDadosConsultaUsuarios fills the container through ref.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaUsuarios(filtroConsulta, ref retorno);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Usuário Existe
        /// <summary>
        /// Existence check for a user code.
        /// </summary>
        [HttpGet("empresarial/usuarios/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaUsuarioConteudo))]
        public IActionResult GetExisteUsuario([FromQuery] string codigo)
        {
            // Default-constructed result for the user check.
            DadosConsultaUsuarioConteudo retorno = new DadosConsultaUsuarioConteudo();

            // codigo is forwarded unchanged to ExisteUsuario.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteUsuario(codigo, ref retorno);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Contatos
        #region Consultar Usuarios Com Contatos
        /// <summary>
        /// Lists users with their contacts. It uses the shared filter, and the response is a single
        /// DadosConsultaUsuarioContato object, not a list type.
        /// </summary>
        [HttpGet("empresarial/usuarioscontatos")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaUsuarioContato))]
        public IActionResult GetUsuariosContatos([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh container for users with contacts.
            DadosConsultaUsuarioContato retorno = new DadosConsultaUsuarioContato();

            // BuscaDadosConsultaUsuariosComContatos fills the container through ref.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaUsuariosComContatos(filtroConsulta, ref retorno);
            return Ok(retorno);

        }
        #endregion

        #endregion

        #region Consulta Estados
        /// <summary>
        /// State list, using the shared filter.
        /// </summary>
        [HttpGet("empresarial/estados")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaEstados))]
        public IActionResult GetEstados([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh container for the state list.
            DadosConsultaEstados retorno = new DadosConsultaEstados();

            // BuscaDadosConsultaEstados fills the container through ref.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaEstados(filtroConsulta, ref retorno);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Estado Existe
        /// <summary>
        /// Existence check for a state code.
        /// </summary>
        [HttpGet("empresarial/estados/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaEstadoConteudo))]
        public IActionResult GetExisteEstado([FromQuery] string codigo)
        {
            // Default-constructed result for the state check.
            DadosConsultaEstadoConteudo retorno = new DadosConsultaEstadoConteudo();

            // codigo goes straight to ExisteEstado.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteEstado(codigo, ref retorno);
            return Ok(retorno);

        }
        #endregion

        #region Departamentos
        #region Consulta Departamentos
        /// <summary>
        /// Department list. The RH departments below use separate types and domain methods.
        /// </summary>
        [HttpGet("empresarial/departamentos")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaDepartamentos))]
        public IActionResult GetDepartamentos([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh department list container.
            DadosConsultaDepartamentos retorno = new DadosConsultaDepartamentos();

            // BuscaDadosConsultaDepartamentos fills the container through ref.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaDepartamentos(filtroConsulta, ref retorno);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Departamento Existe
        /// <summary>
        /// Existence check for a department code.
        /// </summary>
        [HttpGet("empresarial/departamentos/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaDepartamentosConteudo))]
        public IActionResult GetExisteDepartamento([FromQuery] string codigo)
        {
            // Default-constructed result for the department check.
            DadosConsultaDepartamentosConteudo retorno = new DadosConsultaDepartamentosConteudo();

            // ExisteDepartamento receives just the code.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteDepartamento(codigo, ref retorno);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Departamentos RH
        #region Consulta Departamentos RH
        /// <summary>
        /// The RH department list. Its route differs from the plain departamentos route only by the
        /// RH suffix, and route matching ignores case.
        /// </summary>
        [HttpGet("empresarial/departamentosRH")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaDepartamentosRH))]
        public IActionResult GetDepartamentosRH([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh RH department container.
            DadosConsultaDepartamentosRH retorno = new DadosConsultaDepartamentosRH();

            // The RH variant of the department query.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaDepartamentosRH(filtroConsulta, ref retorno);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Departamento RH Existe
        /// <summary>
        /// Existence check for an RH department code.
        /// </summary>
        [HttpGet("empresarial/departamentosRH/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaDepartamentosRHConteudo))]
        public IActionResult GetExisteDepartamentoRH([FromQuery] string codigo)
        {
            // Default-constructed result for the RH department check.
            DadosConsultaDepartamentosRHConteudo retorno = new DadosConsultaDepartamentosRHConteudo();

            // codigo is forwarded unchanged to ExisteDepartamentoRH.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteDepartamentoRH(codigo, ref retorno);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Centros de Custos
        #region Consulta Centro Custo
        /// <summary>
        /// Cost-center list, using the shared filter.
        /// </summary>
        [HttpGet("empresarial/centrosCustos")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaCentroCusto))]
        public IActionResult GetCentrosCustos([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh cost-center container.
            DadosConsultaCentroCusto retorno = new DadosConsultaCentroCusto();

            // BuscaDadosConsultaCentrosCustos fills the container through ref.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaCentrosCustos(filtroConsulta, ref retorno);
            return Ok(retorno);

        }
        #endregion

        #region Consultar Centro de Custo Existe
        /// <summary>
        /// Existence check for a cost-center code.
        /// </summary>
        [HttpGet("empresarial/centrosCustos/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaCentroCustoConteudo))]
        public IActionResult GetExisteCentrosCustos([FromQuery] string codigo)
        {
            // Default-constructed result for the cost-center check.
            DadosConsultaCentroCustoConteudo retorno = new DadosConsultaCentroCustoConteudo();

            // ExisteCentrosCustos receives just the code.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteCentrosCustos(codigo, ref retorno);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Requisitantes
        #region Consulta Requisitantes
        /// <summary>
        /// Requester list, using the shared filter.
        /// </summary>
        [HttpGet("empresarial/requisitantes")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaRequisitantes))]
        public IActionResult GetRequisitantes([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh requester container.
            DadosConsultaRequisitantes retorno = new DadosConsultaRequisitantes();

            // BuscaDadosConsultaRequisitantes fills the container through ref.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaRequisitantes(filtroConsulta, ref retorno);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Requisitante Existe
        /// <summary>
        /// Existence check for a requester code.
        /// </summary>
        [HttpGet("empresarial/requisitantes/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaRequisitantesConteudo))]
        public IActionResult GetExisteRequisitante([FromQuery] string codigo)
        {
            // Default-constructed result for the requester check.
            DadosConsultaRequisitantesConteudo retorno = new DadosConsultaRequisitantesConteudo();

            // codigo is forwarded unchanged to ExisteRequisitante.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteRequisitante(codigo, ref retorno);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Contas Contabeis
        #region Contas Debitos e Créditos Adicionais (Saídas de Recursos)
        #region Consulta SR
        /// <summary>
        /// SaidaRecursos accounts use the four-argument BuscaDadosConsultaContas overload.
        /// numeroContaBase binds from the query like the other uint parameters and becomes 0 when
        /// omitted.
        /// </summary>
        [HttpGet("empresarial/contasaidarecursos")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaContas))]
        public IActionResult GetContasSaidaRecursos([FromQuery] DadosConsultaFiltro filtroConsulta, uint numeroContaBase)
        {
            // The same DadosConsultaContas type as the client and supplier lists.
            DadosConsultaContas retorno = new DadosConsultaContas();

            // numeroContaBase narrows the account list. The candidate base accounts come from the
            // contasbase route below.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaContas(filtroConsulta, ref retorno, ETipoConta.SaidaRecursos, numeroContaBase);
            return Ok(retorno);

        }
        #endregion

        #region Consulta SR Existe
        /// <summary>
        /// The existence check also takes numeroContaBase, so a code valid under one base account
        /// may not be found under another.
        /// </summary>
        [HttpGet("empresarial/contasaidarecursos/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaContasConteudo))]
        public IActionResult GetExisteContaSaidaRecursos([FromQuery] string codigo, uint numeroContaBase)
        {
            // Default-constructed result for this check.
            DadosConsultaContasConteudo retorno = new DadosConsultaContasConteudo();

            // The same four-argument pattern as the list call, with ETipoConta.SaidaRecursos.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteConta(codigo, ref retorno, ETipoConta.SaidaRecursos, numeroContaBase);
            return Ok(retorno);

        }
        #endregion

        #region Contas Base (SR)
        /// <summary>
        /// Lists the base accounts for SaidaRecursos. It takes only the filter, with no
        /// numeroContaBase.
        /// </summary>
        [HttpGet("empresarial/contasaidarecursos/contasbase")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaContasBase))]
        public IActionResult GetContasBaseSaidaRecursos([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A DadosConsultaContasBase container, separate from the account list type.
            DadosConsultaContasBase retorno = new DadosConsultaContasBase();

            // The ETipoConta value tells BuscaDadosConsultaContasBase which base-account family to
            // list. The gerenciais route passes Gerencial instead.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaContasBase(filtroConsulta, ref retorno, ETipoConta.SaidaRecursos);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Contas Gerenciais
        #region Consulta
        /// <summary>
        /// Management accounts follow the same three-route layout as SaidaRecursos, with
        /// ETipoConta.Gerencial.
        /// </summary>
        [HttpGet("empresarial/gerenciais")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaContas))]
        public IActionResult GetContasGerenciais([FromQuery] DadosConsultaFiltro filtroConsulta, uint numeroContaBase)
        {
            // A fresh account list container.
            DadosConsultaContas retorno = new DadosConsultaContas();

            // The four-argument overload, where numeroContaBase scopes the list.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaContas(filtroConsulta, ref retorno, ETipoConta.Gerencial, numeroContaBase);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Gerencial Existe
        /// <summary>
        /// Existence check scoped by numeroContaBase, as in the SaidaRecursos check.
        /// </summary>
        [HttpGet("empresarial/gerenciais/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaContasConteudo))]
        public IActionResult GetExisteContaGerencial([FromQuery] string codigo, uint numeroContaBase)
        {
            // Default-constructed result for the management account check.
            DadosConsultaContasConteudo retorno = new DadosConsultaContasConteudo();

            // ETipoConta.Gerencial plus numeroContaBase scope the check.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteConta(codigo, ref retorno, ETipoConta.Gerencial, numeroContaBase);
            return Ok(retorno);

        }
        #endregion

        #region Contas Base
        /// <summary>
        /// Base accounts for the management accounts. Only the ETipoConta value differs from
        /// GetContasBaseSaidaRecursos.
        /// </summary>
        [HttpGet("empresarial/gerenciais/contasbase")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaContasBase))]
        public IActionResult GetContasBaseGerenciais([FromQuery] DadosConsultaFiltro filtroConsulta)
        {

            // A fresh base-account container.
            DadosConsultaContasBase retorno = new DadosConsultaContasBase();

            // Gerencial here. Passing SaidaRecursos would return the other family's base accounts.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaContasBase(filtroConsulta, ref retorno, ETipoConta.Gerencial);
            return Ok(retorno);

        }
        #endregion
        #endregion
        #endregion

        #region Históricos
        #region Consulta Históricos
        /// <summary>
        /// History-entry list, using the shared filter.
        /// </summary>
        [HttpGet("empresarial/historicos")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaHistoricos))]
        public IActionResult GetHistoricos([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh container for the history list.
            DadosConsultaHistoricos retorno = new DadosConsultaHistoricos();

            // BuscaDadosConsultaHistoricos fills the container through ref.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaHistoricos(filtroConsulta, ref retorno);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Histórico Existe
        /// <summary>
        /// Existence check for a history code.
        /// </summary>
        [HttpGet("empresarial/historicos/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaHistoricoConteudo))]
        public IActionResult GetExisteHistorico([FromQuery] string codigo)
        {
            // Default-constructed result for the history check.
            DadosConsultaHistoricoConteudo retorno = new DadosConsultaHistoricoConteudo();

            // ExisteHistorico receives just the code.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteHistorico(codigo, ref retorno);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Naturezas de Operações
        #region Consulta
        /// <summary>
        /// The natureza and situacoesservicos routes all call BuscaDadosConsultaNatureza with a
        /// boolean and an EModulosFiltroNaturezaOperacao value. The pairs used are (false, Nenhum),
        /// (false, Compras), (false, Fiscal), (true, Nenhum) and (true, Compras).
        /// </summary>
        [HttpGet("empresarial/naturezas")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaNaturezas))]
        public IActionResult GetNaturezas([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh DadosConsultaNaturezas container.
            DadosConsultaNaturezas retorno = new DadosConsultaNaturezas();

            // false with Nenhum is the unscoped natureza list.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaNatureza(filtroConsulta, ref retorno, false, EModulosFiltroNaturezaOperacao.Nenhum);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Natureza Operação Existe
        /// <summary>
        /// Existence check with the same false and Nenhum pair as the list. Each existe route
        /// mirrors its list's pair.
        /// </summary>
        [HttpGet("empresarial/naturezas/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaNaturezasConteudo))]
        public IActionResult GetExisteNatureza([FromQuery] string codigo)
        {
            // Default-constructed result for this check.
            DadosConsultaNaturezasConteudo retorno = new DadosConsultaNaturezasConteudo();

            // The same arguments as the list call, with codigo in place of the filter.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteNatureza(codigo, ref retorno, false, EModulosFiltroNaturezaOperacao.Nenhum);
            return Ok(retorno);

        }
        #endregion

        #region Naturezas por Modulo
        #region Consulta
        /// <summary>
        /// Natureza list limited by EModulosFiltroNaturezaOperacao.Compras.
        /// </summary>
        [HttpGet("empresarial/naturezasmodulocompras")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaNaturezas))]
        public IActionResult GetNaturezasCompras([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh container for the Compras-scoped list.
            DadosConsultaNaturezas retorno = new DadosConsultaNaturezas();

            // false with Compras.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaNatureza(filtroConsulta, ref retorno, false, EModulosFiltroNaturezaOperacao.Compras);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Natureza Operação Existe
        /// <summary>
        /// Compras-scoped existence check, matching the list above.
        /// </summary>
        [HttpGet("empresarial/naturezasmodulocompras/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaNaturezasConteudo))]
        public IActionResult GetExisteNaturezaCompras([FromQuery] string codigo)
        {
            // Default-constructed result for the Compras-scoped check.
            DadosConsultaNaturezasConteudo retorno = new DadosConsultaNaturezasConteudo();

            // The same false and Compras pair as GetNaturezasCompras.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteNatureza(codigo, ref retorno, false, EModulosFiltroNaturezaOperacao.Compras);
            return Ok(retorno);

        }
        #endregion

        #region Naturezas por Modulo Fiscal
        #region Consulta
        /// <summary>
        /// Natureza list limited by EModulosFiltroNaturezaOperacao.Fiscal.
        /// </summary>
        [HttpGet("empresarial/naturezasmodulofiscal")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaNaturezas))]
        public IActionResult GetNaturezasFiscal([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh container for the Fiscal-scoped list.
            DadosConsultaNaturezas retorno = new DadosConsultaNaturezas();

            // false with Fiscal.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaNatureza(filtroConsulta, ref retorno, false, EModulosFiltroNaturezaOperacao.Fiscal);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Natureza Operação Existe
        /// <summary>
        /// Fiscal-scoped existence check.
        /// </summary>
        [HttpGet("empresarial/naturezasmodulofiscal/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaNaturezasConteudo))]
        public IActionResult GetExisteNaturezaFiscal([FromQuery] string codigo)
        {
            // Default-constructed result for the Fiscal-scoped check.
            DadosConsultaNaturezasConteudo retorno = new DadosConsultaNaturezasConteudo();

            // The same false and Fiscal pair as GetNaturezasFiscal.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteNatureza(codigo, ref retorno, false, EModulosFiltroNaturezaOperacao.Fiscal);
            return Ok(retorno);

        }
        #endregion
        #endregion
        #endregion
        #endregion

        #region Situações de Serviços
        #region Consulta
        /// <summary>
        /// Service situations reuse the natureza query and its DadosConsultaNaturezas type. Only
        /// the boolean, now true, separates them from GetNaturezas.
        /// </summary>
        [HttpGet("empresarial/situacoesservicos")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaNaturezas))]
        public IActionResult GetSituacoesServicos([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // The same container type as the natureza lists.
            DadosConsultaNaturezas retorno = new DadosConsultaNaturezas();

            // true with Nenhum. Changing the boolean to false makes this route return the same
            // data as GetNaturezas.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaNatureza(filtroConsulta, ref retorno, true, EModulosFiltroNaturezaOperacao.Nenhum);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Natureza Operação Existe
        /// <summary>
        /// Existence check for a service situation, through ExisteNatureza with true.
        /// </summary>
        [HttpGet("empresarial/situacoesservicos/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaNaturezasConteudo))]
        public IActionResult GetExisteSituacoesServicos([FromQuery] string codigo)
        {
            // Default-constructed result for the service situation check.
            DadosConsultaNaturezasConteudo retorno = new DadosConsultaNaturezasConteudo();

            // true with Nenhum, mirroring GetSituacoesServicos.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteNatureza(codigo, ref retorno, true, EModulosFiltroNaturezaOperacao.Nenhum);
            return Ok(retorno);

        }
        #endregion

        #region Situacoes por Modulo
        #region Consulta
        /// <summary>
        /// Service situations limited by Compras, through the true and Compras pair.
        /// </summary>
        [HttpGet("empresarial/situacoesservicosmodulocompras")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaNaturezas))]
        public IActionResult GetSituacoesServicosCompras([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh container for the Compras-scoped situation list.
            DadosConsultaNaturezas retorno = new DadosConsultaNaturezas();

            // true with Compras.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaNatureza(filtroConsulta, ref retorno, true, EModulosFiltroNaturezaOperacao.Compras);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Natureza Operação Existe
        /// <summary>
        /// Compras-scoped service situation existence check.
        /// </summary>
        [HttpGet("empresarial/situacoesservicosmodulocompras/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaNaturezasConteudo))]
        public IActionResult GetExisteSituacoesServicosCompras([FromQuery] string codigo)
        {
            // Default-constructed result for this check.
            DadosConsultaNaturezasConteudo retorno = new DadosConsultaNaturezasConteudo();

            // The same true and Compras pair as the list.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteNatureza(codigo, ref retorno, true, EModulosFiltroNaturezaOperacao.Compras);
            return Ok(retorno);

        }
        #endregion
        #endregion
        #endregion

        #region Documentos
        #region Consulta Documentos
        /// <summary>
        /// Document list, using the shared filter.
        /// </summary>
        [HttpGet("empresarial/documentos")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaDocumentos))]
        public IActionResult GetDocumentos([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh DadosConsultaDocumentos container.
            DadosConsultaDocumentos retorno = new DadosConsultaDocumentos();

            // BuscaDadosConsultaDocumentos fills the container through ref.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaDocumentos(filtroConsulta, ref retorno);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Documentos Existe
        /// <summary>
        /// Existence check for a document code.
        /// </summary>
        [HttpGet("empresarial/documentos/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaDocumentoConteudo))]
        public IActionResult GetExisteDocumento([FromQuery] string codigo)
        {
            // Default-constructed result for the document check.
            DadosConsultaDocumentoConteudo retorno = new DadosConsultaDocumentoConteudo();

            // codigo is forwarded unchanged to ExisteDocumento.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteDocumento(codigo, ref retorno);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Documentos Serie
        #region Consulta Documentos Series
        /// <summary>
        /// The documentosserie routes reuse the DadosConsultaDocumentos types. Only the domain
        /// method differs from the plain documentos routes.
        /// </summary>
        [HttpGet("empresarial/documentosserie")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaDocumentos))]
        public IActionResult GetDocumentosSerie([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // The same container type as GetDocumentos.
            DadosConsultaDocumentos retorno = new DadosConsultaDocumentos();

            // The serie variant of the document query.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaDocumentosSerie(filtroConsulta, ref retorno);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Documentos Series Existe
        /// <summary>
        /// Existence check through ExisteDocumentoSerie. The result type is shared with the plain
        /// document check.
        /// </summary>
        [HttpGet("empresarial/documentosserie/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaDocumentoConteudo))]
        public IActionResult GetExisteDocumentoSerie([FromQuery] string codigo)
        {
            // Default-constructed result for the serie document check.
            DadosConsultaDocumentoConteudo retorno = new DadosConsultaDocumentoConteudo();

            // codigo is forwarded unchanged.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteDocumentoSerie(codigo, ref retorno);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Documentos MT
        #region Consulta Documentos
        /// <summary>
        /// The documentosmt routes have their own MT-suffixed types, unlike documentosserie.
        /// </summary>
        [HttpGet("empresarial/documentosmt")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaDocumentosMT))]
        public IActionResult GetDocumentosMT([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh DadosConsultaDocumentosMT container.
            DadosConsultaDocumentosMT retorno = new DadosConsultaDocumentosMT();

            // BuscaDadosConsultaDocumentosMT fills the container through ref.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaDocumentosMT(filtroConsulta, ref retorno);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Documentos Existe
        /// <summary>
        /// Existence check for an MT document code.
        /// </summary>
        [HttpGet("empresarial/documentosmt/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaDocumentoMTConteudo))]
        public IActionResult GetExisteDocumentoMT([FromQuery] string codigo)
        {
            // Default-constructed result for the MT document check.
            DadosConsultaDocumentoMTConteudo retorno = new DadosConsultaDocumentoMTConteudo();

            // codigo is forwarded unchanged to ExisteDocumentoMT.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteDocumentoMT(codigo, ref retorno);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Funcionários
        #region Consulta Funcionários
        /// <summary>
        /// Employee list, using the shared filter.
        /// </summary>
        [HttpGet("empresarial/funcionarios")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaFuncionario))]
        public IActionResult GetFuncionarios([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh employee container.
            DadosConsultaFuncionario retorno = new DadosConsultaFuncionario();

            // BuscaDadosConsultaFuncionario fills the container through ref.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaFuncionario(filtroConsulta, ref retorno);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Funcionários Existe
        /// <summary>
        /// Existence check for an employee code.
        /// </summary>
        [HttpGet("empresarial/funcionarios/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaFuncionarioConteudo))]
        public IActionResult GetExisteFuncionario([FromQuery] string codigo)
        {
            // Default-constructed result for the employee check.
            DadosConsultaFuncionarioConteudo retorno = new DadosConsultaFuncionarioConteudo();

            // ExisteFuncionario receives just the code.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteFuncionario(codigo, ref retorno);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Formas de Pagamentos
        #region Consulta Formas de Pagamentos Combo
        /// <summary>
        /// Payment forms for a combo box. There is no filter, and the data comes from
        /// GetAcessoEmpresarial() rather than the consultas domain.
        /// </summary>
        [HttpGet("empresarial/buscaformaspagamentoscombo")]
        [ProducesResponseType(200, Type = typeof(DadosFormaPagamentoCombo))]
        public IActionResult GetFormasPagamentosCombo()
        {
            // The list starts empty, and the client gets an empty array if BuscaFormasPagamentos
            // adds nothing.
            System.Collections.Generic.List<DadosFormaPagamentoCombo> retorno = new System.Collections.Generic.List<DadosFormaPagamentoCombo>();

            // The list is filled through ref. No status is read, so the answer is 200 whenever the
            // call returns.
            this.GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioFormaPagamento().BuscaFormasPagamentos(ref retorno);
            return Ok(retorno);
        }
        #endregion

        #endregion

        #region Informações Complementares
        #region Consulta Informações Complementares
        /// <summary>
        /// Reuses the category response types. ponteiroInfoExtra binds from the query as a uint,
        /// becomes 0 when omitted, and gives 400 when it cannot convert.
        /// </summary>
        [HttpGet("empresarial/informacoescomplementares")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaCategorias))]
        public IActionResult GetInformacoesComplementares([FromQuery] DadosConsultaFiltro filtroConsulta, uint ponteiroInfoExtra)
        {
            // A DadosConsultaCategorias container, the same type as GetCategorias.
            DadosConsultaCategorias retorno = new DadosConsultaCategorias();

            // ponteiroInfoExtra scopes the list within
            // BuscaDadosConsultaInformacoesComplementares.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaInformacoesComplementares(filtroConsulta, ref retorno, ponteiroInfoExtra);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Informações Complementares Existe
        /// <summary>
        /// Existence check scoped by ponteiroInfoExtra, so the same code can differ between scopes.
        /// </summary>
        [HttpGet("empresarial/informacoescomplementares/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaCategoriasConteudo))]
        public IActionResult GetExisteInformacaoComplementar([FromQuery] string codigo, uint ponteiroInfoExtra)
        {
            // The category content type is reused here.
            DadosConsultaCategoriasConteudo retorno = new DadosConsultaCategoriasConteudo();

            // The code and ponteiroInfoExtra are forwarded together.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteInformacaoComplementar(codigo, ref retorno, ponteiroInfoExtra);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Contas ContaCorrente
        #region Consulta ContaCorrente - Clientes e Fornecedores
        /// <summary>
        /// Lists client-or-supplier accounts through the shared account query, using
        /// ETipoConta.ClienteFornecedor.
        /// </summary>
        [HttpGet("empresarial/clientesfornecedores")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaContas))]
        public IActionResult GetClientesFornecedores([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // The same account list container as the client and supplier routes.
            DadosConsultaContas retorno = new DadosConsultaContas();

            // ClienteFornecedor is a separate ETipoConta value from Cliente and Fornecedor, so
            // this list is built apart from those two.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaContas(filtroConsulta, ref retorno, ETipoConta.ClienteFornecedor);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Conta Corrente Existe
        /// <summary>
        /// Existence check for the combined client-or-supplier family.
        /// </summary>
        [HttpGet("empresarial/clientesfornecedores/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaContasConteudo))]
        public IActionResult GetExisteClienteFornecedor([FromQuery] string codigo)
        {
            // Default-constructed result for this check.
            DadosConsultaContasConteudo retorno = new DadosConsultaContasConteudo();

            // ExisteConta with ETipoConta.ClienteFornecedor.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteConta(codigo, ref retorno, ETipoConta.ClienteFornecedor);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Contas Bancárias
        #region Consulta de Bancos
        /// <summary>
        /// Bank account list through the shared account query, using ETipoConta.Banco.
        /// </summary>
        [HttpGet("empresarial/bancos")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaContas))]
        public IActionResult GetBancos([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh account list container.
            DadosConsultaContas retorno = new DadosConsultaContas();

            // ETipoConta.Banco selects bank accounts.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaContas(filtroConsulta, ref retorno, ETipoConta.Banco);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Banco Existe
        /// <summary>
        /// Existence check for a bank account code.
        /// </summary>
        [HttpGet("empresarial/bancos/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaContasConteudo))]
        public IActionResult GetExisteBanco([FromQuery] string codigo)
        {
            // Default-constructed result for the bank check.
            DadosConsultaContasConteudo retorno = new DadosConsultaContasConteudo();

            // ExisteConta with ETipoConta.Banco.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteConta(codigo, ref retorno, ETipoConta.Banco);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Contas Contabeis
        #region Consulta
        /// <summary>
        /// Accounting account list through the shared account query, using ETipoConta.Contabil and
        /// no base-account number.
        /// </summary>
        [HttpGet("empresarial/contabeis")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaContas))]
        public IActionResult GetContasContabeis([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh account list container.
            DadosConsultaContas retorno = new DadosConsultaContas();

            // The three-argument overload. Unlike the gerencial and saida-recursos routes, no
            // numeroContaBase is involved.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaContas(filtroConsulta, ref retorno, ETipoConta.Contabil);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Contabil Existe
        /// <summary>
        /// Existence check for an accounting account code.
        /// </summary>
        [HttpGet("empresarial/contabeis/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaContasConteudo))]
        public IActionResult GetExisteContabil([FromQuery] string codigo)
        {
            // Default-constructed result for the accounting account check.
            DadosConsultaContasConteudo retorno = new DadosConsultaContasConteudo();

            // ExisteConta with ETipoConta.Contabil.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteConta(codigo, ref retorno, ETipoConta.Contabil);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Atalhos Radar
        #region Consulta Atalho
        /// <summary>
        /// Resolves a shortcut text through GetDominioAtalhosRadar(). Like GetCardPIN, it passes a
        /// non-OK status from the domain through as the response code.
        /// </summary>
        [HttpGet("empresarial/atalho/existe")]
        [ProducesResponseType(200, Type = typeof(DadosAtalhoRadar))]
        public IActionResult ExisteAtalho([FromQuery] string atalho)
        {
            // Filled through ref only when the domain finds something to return. It is sent only
            // when the status is OK.
            DadosAtalhoRadar retorno = new DadosAtalhoRadar();
            // Holds the domain's verdict, which decides between 200 with the object and a bare
            // status.
            HttpStatusCode resultado;

            // atalho is forwarded exactly as it arrived in the query string.
            resultado = this.GetBaseParaRotinas().GetAcessoEmpresarial().GetDominioAtalhosRadar().RetornaTelaComBaseNoAtalho(atalho, ref retorno);
            // Any non-OK status, for example NotFound for an unknown shortcut, becomes the
            // response code and retorno is discarded.
            if (resultado != HttpStatusCode.OK)
                return StatusCode((int)resultado);

            // Reached only when the status was OK.
            return Ok(retorno);
        }
        #endregion
        #endregion

        #region Recursos
        #region Consulta Recursos
        /// <summary>
        /// Resource list, using the shared filter.
        /// </summary>
        [HttpGet("empresarial/recursos")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaRecursos))]
        public IActionResult GetRecursos([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh DadosConsultaRecursos container.
            DadosConsultaRecursos retorno = new DadosConsultaRecursos();

            // BuscaDadosConsultaRecursos fills the container through ref.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaRecursos(filtroConsulta, ref retorno);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Recurso Existe
        /// <summary>
        /// Existence check for a resource code.
        /// </summary>
        [HttpGet("empresarial/recursos/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaRecursosConteudo))]
        public IActionResult GetExisteRecurso([FromQuery] string codigo)
        {
            // Default-constructed result for the resource check.
            DadosConsultaRecursosConteudo retorno = new DadosConsultaRecursosConteudo();

            // codigo is forwarded unchanged to ExisteRecurso.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteRecurso(codigo, ref retorno);
            return Ok(retorno);

        }
        #endregion
        #endregion

        #region Tipo Recursos
        #region Consulta Tipo Recursos
        /// <summary>
        /// Resource type list. It has its own types, separate from the resource routes above.
        /// </summary>
        [HttpGet("empresarial/tiporecurso")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaTipoRecurso))]
        public IActionResult GetTipoRecurso([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // A fresh DadosConsultaTipoRecurso container.
            DadosConsultaTipoRecurso retorno = new DadosConsultaTipoRecurso();

            // BuscaDadosConsultaTipoRecurso fills the container through ref.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaTipoRecurso(filtroConsulta, ref retorno);
            return Ok(retorno);

        }
        #endregion

        #region Consulta Tipo Recurso Existe
        /// <summary>
        /// Existence check for a resource type code.
        /// </summary>
        [HttpGet("empresarial/tiporecurso/existe")]
        [ProducesResponseType(200, Type = typeof(DadosConsultaTipoRecursoConteudo))]
        public IActionResult GetExisteTipoRecurso([FromQuery] string codigo)
        {
            // Default-constructed result for the resource type check.
            DadosConsultaTipoRecursoConteudo retorno = new DadosConsultaTipoRecursoConteudo();

            // ExisteTipoRecurso receives just the code, and the action answers 200 whenever the
            // call returns.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteTipoRecurso(codigo, ref retorno);
            return Ok(retorno);

        }
        #endregion

        #endregion
    }
}
