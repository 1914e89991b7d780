/*
 * Exposes the Orcamento, Pedido, Ranking, CotacaoFrete, MargemVendas, ProcessosComerciais and
 * acompanhamento card endpoints under v1/cards, each a thin pass-through to a domain object. Every
 * action reaches its domain through the same chain: GetBaseParaRotinas() from the base controller,
 * then an access area (GetAcessoComercial or GetAcessoCore), then a domain getter. Data actions
 * create an empty response model and pass it, with the filter, by ref, so the domain fills or
 * replaces it. The returned HttpStatusCode then decides between Ok with the model and a bare
 * status code. Actions that read no status from the domain answer 200 unless the call throws.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Net;
using ELDETEC.Radar.API.Model.CardOrcamento;
using ELDETEC.Radar.API.Model.CardRanking;
using ELDETEC.Radar.API.Model.FT.ProcessosComerciais;

namespace ELDETEC.Radar.API.Controllers.Vendas
{
    /// <summary>
    /// With [ApiController], complex parameters that have no source attribute bind from the request
    /// body, and an invalid model state is answered with 400 before the action runs. [Authorize]
    /// and the CORS policy named CORSPolicy apply to every action below.
    /// </summary>
    [ApiController]
    [Route("v1/cards")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class CardsComercialController : ELDETEC.Radar.API.Controllers.WKControllerBase
    {
        #region Card Orçamento

        #region GET

        /// <summary>
        /// GET v1/cards/orcamentos binds the query string into FiltroGeral. The body is DadosGeral
        /// only when the domain reports OK.
        /// </summary>
        [HttpGet("orcamentos")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.CardOrcamento.DadosGeral))]
        public IActionResult GetOrcamentos([FromQuery] ELDETEC.Radar.API.Model.CardOrcamento.FiltroGeral filtro)
        {
            // Created empty here because the domain receives it by ref. Whatever the variable
            // holds after the call, including a replacement instance, is what gets serialized.
            ELDETEC.Radar.API.Model.CardOrcamento.DadosGeral dados = new ELDETEC.Radar.API.Model.CardOrcamento.DadosGeral();

            // filtro also goes by ref, so the domain may rewrite it. The rewritten filter is not
            // sent back; only the status code and dados are used after this call.
            HttpStatusCode retornoHttp = this.GetBaseParaRotinas().GetAcessoComercial().GetDominioOrcamento().BuscaInformacoesCardOrcamentoGeral(ref filtro, ref dados);

            // Any status other than OK, even another success code such as 204, takes the else
            // branch. That code is returned with no body, and whatever dados holds is discarded.
            if (retornoHttp == HttpStatusCode.OK)
                return Ok(dados);
            else
                return StatusCode((int)retornoHttp);
        }

        /// <summary>
        /// Same pattern as GetOrcamentos, with FiltroDetalhado bound from the query and
        /// DadosDetalhado filled by the detailed domain call.
        /// </summary>
        [HttpGet("orcamentos/detalhado")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.CardOrcamento.DadosDetalhado))]
        public IActionResult GetOrcamentosPorTipo([FromQuery] ELDETEC.Radar.API.Model.CardOrcamento.FiltroDetalhado filtro)
        {
            // Empty holder for the ref argument below. Its contents matter only on an OK result.
            ELDETEC.Radar.API.Model.CardOrcamento.DadosDetalhado retorno = new ELDETEC.Radar.API.Model.CardOrcamento.DadosDetalhado();

            HttpStatusCode retornoHttp = this.GetBaseParaRotinas().GetAcessoComercial().GetDominioOrcamento().BuscaInformacoesCardOrcamentoDetalhado(ref filtro, ref retorno);

            if (retornoHttp == HttpStatusCode.OK)
                return Ok(retorno);
            else
                return StatusCode((int)retornoHttp);
        }

        /// <summary>
        /// No status code is read from BuscaFiltroSimplificado here, unlike the Pedido and Ranking
        /// filter lookups. The response is therefore 200 with the model as the domain left it,
        /// unless the call throws.
        /// </summary>
        [HttpGet("orcamentos/filtro")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.CardOrcamento.FiltroGeralRetorno))]
        public IActionResult BuscaFiltroOrcamentoSimplificado()
        {
            ELDETEC.Radar.API.Model.CardOrcamento.FiltroGeralRetorno filtro = new ELDETEC.Radar.API.Model.CardOrcamento.FiltroGeralRetorno();
            this.GetBaseParaRotinas().GetAcessoComercial().GetDominioOrcamento().BuscaFiltroSimplificado(ref filtro);

            return Ok(filtro);
        }

        /// <summary>
        /// Detailed counterpart of the simplified filter lookup, with the same unconditional 200.
        /// </summary>
        [HttpGet("orcamentos/detalhado/filtro")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.CardOrcamento.FiltroDetalhadoRetorno))]
        public IActionResult BuscaFiltroOrcamentoDetalhado()
        {
            ELDETEC.Radar.API.Model.CardOrcamento.FiltroDetalhadoRetorno filtro = new ELDETEC.Radar.API.Model.CardOrcamento.FiltroDetalhadoRetorno();
            this.GetBaseParaRotinas().GetAcessoComercial().GetDominioOrcamento().BuscaFiltroDetalhado(ref filtro);

            return Ok(filtro);
        }

        /// <summary>
        /// Fills a DadosAcessoTela through the orcamento domain and always answers 200. The Pedido
        /// section has an identical route backed by its own domain.
        /// </summary>
        [HttpGet("orcamentos/config/movimentos")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.DadosAcessoTela))]
        public IActionResult GetDadosAcessoOrcamento()
        {
            ELDETEC.Radar.API.Model.DadosAcessoTela dadosAcessoTela = new ELDETEC.Radar.API.Model.DadosAcessoTela();
            this.GetBaseParaRotinas().GetAcessoComercial().GetDominioOrcamento().BuscaInformacoesAcessoTelaMovimento(ref dadosAcessoTela);

            return Ok(dadosAcessoTela);
        }

        /// <summary>
        /// Here the domain returns the GraficoConfiguracao directly instead of filling a ref
        /// argument. That object is the body of the 200 response.
        /// </summary>
        [HttpGet("orcamentos/configurargrafico")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.Cards.Comercial.GraficoConfiguracao))]
        public IActionResult GetConfigurarGraficoOrcamento()
        {
            ELDETEC.Radar.API.Model.Cards.Comercial.GraficoConfiguracao grafico = this.GetBaseParaRotinas().GetAcessoComercial().GetDominioOrcamento().GetConfigurarGrafico();
            return Ok(grafico);
        }
        #endregion

        #region PATCH
        /// <summary>
        /// PATCH with no source attribute, so FiltroGeral binds from the JSON body rather than from
        /// the query as in the GET routes. The filter is passed by value, and the action answers
        /// 200 with no body once GravaFiltroSimplificado returns.
        /// </summary>
        [HttpPatch("orcamentos/filtro")]
        public IActionResult GravaFiltroOrcamentoSimplificado(ELDETEC.Radar.API.Model.CardOrcamento.FiltroGeral filtro)
        {
            this.GetBaseParaRotinas().GetAcessoComercial().GetDominioOrcamento().GravaFiltroSimplificado(filtro);

            return Ok();
        }

        /// <summary>
        /// Stores the posted GraficoConfiguracao through the orcamento domain; GET
        /// orcamentos/configurargrafico reads it back through GetConfigurarGrafico. The response is
        /// 200 with no body.
        /// </summary>
        [HttpPatch("orcamentos/configurargrafico")]
        public IActionResult SetConfigurarGraficoOrcamento(ELDETEC.Radar.API.Model.Cards.Comercial.GraficoConfiguracao grafico)
        {
            this.GetBaseParaRotinas().GetAcessoComercial().GetDominioOrcamento().SetConfigurarGrafico(grafico);
            return Ok();
        }
        #endregion

        #endregion

        #region Card Pedido

        #region GET
        /// <summary>
        /// The Pedido section repeats the Orcamento routes one for one, using GetDominioPedido and
        /// the PedidoCard models. Unlike the Orcamento section, its two filter lookups check a
        /// status code.
        /// </summary>
        [HttpGet("pedidos")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.PedidoCard.DadosGerais))]
        public IActionResult GetPedidos([FromQuery] ELDETEC.Radar.API.Model.PedidoCard.FiltroGeral filtro)
        {
            ELDETEC.Radar.API.Model.PedidoCard.DadosGerais dados = new ELDETEC.Radar.API.Model.PedidoCard.DadosGerais();

            // Same ref contract as the orcamento calls: dados is serialized only when this returns
            // OK.
            HttpStatusCode retornoHttp = this.GetBaseParaRotinas().GetAcessoComercial().GetDominioPedido().BuscaInformacoesCardPedidoGeral(ref filtro, ref dados);

            if (retornoHttp == HttpStatusCode.OK)
                return Ok(dados);
            else
                return StatusCode((int)retornoHttp);
        }

        /// <summary>
        /// Detailed pedido data. FiltroDetalhado comes from the query, and DadosDetalhados is
        /// returned only on OK.
        /// </summary>
        [HttpGet("pedidos/detalhado")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.PedidoCard.DadosDetalhados))]
        public IActionResult GetPedidosByType([FromQuery] ELDETEC.Radar.API.Model.PedidoCard.FiltroDetalhado filtro)
        {
            ELDETEC.Radar.API.Model.PedidoCard.DadosDetalhados dados = new ELDETEC.Radar.API.Model.PedidoCard.DadosDetalhados();

            HttpStatusCode retornoHttp = this.GetBaseParaRotinas().GetAcessoComercial().GetDominioPedido().BuscaInformacoesCardPedidoDetalhado(ref filtro, ref dados);

            if (retornoHttp == HttpStatusCode.OK)
                return Ok(dados);
            else
                return StatusCode((int)retornoHttp);
        }

        /// <summary>
        /// This lookup reads a status from the domain. A non-OK result returns that code without
        /// the filter body, whereas the Orcamento version always sends 200.
        /// </summary>
        [HttpGet("pedidos/filtro")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.PedidoCard.FiltroGeralRetorno))]
        public IActionResult BuscaFiltroPedidoSimplificado()
        {
            ELDETEC.Radar.API.Model.PedidoCard.FiltroGeralRetorno filtro = new ELDETEC.Radar.API.Model.PedidoCard.FiltroGeralRetorno();
            HttpStatusCode retornoHttp = this.GetBaseParaRotinas().GetAcessoComercial().GetDominioPedido().BuscaFiltroSimplificado(ref filtro);

            if (retornoHttp == HttpStatusCode.OK)
                return Ok(filtro);
            else
                return StatusCode((int)retornoHttp);
        }

        /// <summary>
        /// Same status handling as the simplified pedido filter, for the detailed filter model.
        /// </summary>
        [HttpGet("pedidos/detalhado/filtro")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.PedidoCard.FiltroDetalhadoRetorno))]
        public IActionResult BuscaFiltroPedidoDetalhado()
        {
            ELDETEC.Radar.API.Model.PedidoCard.FiltroDetalhadoRetorno filtro = new ELDETEC.Radar.API.Model.PedidoCard.FiltroDetalhadoRetorno();
            HttpStatusCode retornoHttp = this.GetBaseParaRotinas().GetAcessoComercial().GetDominioPedido().BuscaFiltroDetalhado(ref filtro);

            if (retornoHttp == HttpStatusCode.OK)
                return Ok(filtro);
            else
                return StatusCode((int)retornoHttp);
        }

        /// <summary>
        /// Always 200, because no status is read from BuscaInformacoesAcessoTelaMovimento.
        /// </summary>
        [HttpGet("pedidos/config/movimentos")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.DadosAcessoTela))]
        public IActionResult GetDadosAcessoPedido()
        {
            ELDETEC.Radar.API.Model.DadosAcessoTela dadosAcessoTela = new ELDETEC.Radar.API.Model.DadosAcessoTela();
            this.GetBaseParaRotinas().GetAcessoComercial().GetDominioPedido().BuscaInformacoesAcessoTelaMovimento(ref dadosAcessoTela);

            return Ok(dadosAcessoTela);
        }

        /// <summary>
        /// Returns the pedido chart configuration as given by the domain. It is kept apart from the
        /// orcamento one because each domain stores its own.
        /// </summary>
        [HttpGet("pedidos/configurargrafico")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.Cards.Comercial.GraficoConfiguracao))]
        public IActionResult GetConfigurarGraficoPedido()
        {
            ELDETEC.Radar.API.Model.Cards.Comercial.GraficoConfiguracao grafico = this.GetBaseParaRotinas().GetAcessoComercial().GetDominioPedido().GetConfigurarGrafico();
            return Ok(grafico);
        }
        #endregion

        #region PATCH
        /// <summary>
        /// Body-bound PedidoCard.FiltroGeral, passed by value to the pedido domain. The response is
        /// 200 with no body.
        /// </summary>
        [HttpPatch("pedidos/filtro")]
        public IActionResult GravaFiltroPedidoSimplificado(ELDETEC.Radar.API.Model.PedidoCard.FiltroGeral filtro)
        {
            this.GetBaseParaRotinas().GetAcessoComercial().GetDominioPedido().GravaFiltroSimplificado(filtro);

            return Ok();
        }

        /// <summary>
        /// Saves the pedido chart configuration. The response is 200 with no body, and the GET
        /// route of the same path reads the configuration back.
        /// </summary>
        [HttpPatch("pedidos/configurargrafico")]
        public IActionResult SetConfigurarGraficoPedido(ELDETEC.Radar.API.Model.Cards.Comercial.GraficoConfiguracao grafico)
        {
            this.GetBaseParaRotinas().GetAcessoComercial().GetDominioPedido().SetConfigurarGrafico(grafico);
            return Ok();
        }
        #endregion

        #endregion

        #region Card Ranking

        #region GET

        /// <summary>
        /// Ranking has no PATCH routes. Both data routes bind the same Filtro type from the query
        /// and differ only in the domain method and the response model.
        /// </summary>
        [HttpGet("rankings")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.CardRanking.Dados))]
        public IActionResult GetRankingGeral([FromQuery] ELDETEC.Radar.API.Model.CardRanking.Filtro filtro)
        {
            ELDETEC.Radar.API.Model.CardRanking.Dados dados = new ELDETEC.Radar.API.Model.CardRanking.Dados();

            // The filter and dados are passed by ref, and dados is returned only when the status
            // is OK.
            HttpStatusCode retornoHttp = this.GetBaseParaRotinas().GetAcessoComercial().GetDominioRanking().BuscaInformacoesCardRankingGeral(ref filtro, ref dados);

            if (retornoHttp == HttpStatusCode.OK)
                return Ok(dados);
            else
                return StatusCode((int)retornoHttp);
        }

        /// <summary>
        /// Accepts the same Filtro as the general ranking, so any query that works there binds here
        /// too.
        /// </summary>
        [HttpGet("rankings/detalhado")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.CardRanking.DadosDetalhado))]
        public IActionResult GetRankingDetalhado([FromQuery] ELDETEC.Radar.API.Model.CardRanking.Filtro filtro)
        {
            ELDETEC.Radar.API.Model.CardRanking.DadosDetalhado dados = new ELDETEC.Radar.API.Model.CardRanking.DadosDetalhado();

            HttpStatusCode retornoHttp = this.GetBaseParaRotinas().GetAcessoComercial().GetDominioRanking().BuscaInformacoesCardRankingDetalhado(ref filtro, ref dados);

            if (retornoHttp == HttpStatusCode.OK)
                return Ok(dados);
            else
                return StatusCode((int)retornoHttp);
        }

        /// <summary>
        /// Ranking has a single domain filter lookup, BuscaFiltro, which serves both the simplified
        /// route and the detailed route.
        /// </summary>
        [HttpGet("rankings/filtro")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.CardRanking.FiltroRetorno))]
        public IActionResult BuscaFiltroRankingSimplificado()
        {
            ELDETEC.Radar.API.Model.CardRanking.FiltroRetorno filtro = new ELDETEC.Radar.API.Model.CardRanking.FiltroRetorno();
            HttpStatusCode retornoHttp = this.GetBaseParaRotinas().GetAcessoComercial().GetDominioRanking().BuscaFiltro(ref filtro);

            if (retornoHttp == HttpStatusCode.OK)
                return Ok(filtro);
            else
                return StatusCode((int)retornoHttp);
        }

        [HttpGet("rankings/detalhado/filtro")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.CardRanking.Filtro))]
        public IActionResult BuscaFiltroRankingDetalhado()
        {
            // Calls the action method directly, so the detailed route returns exactly what the
            // simplified route returns, status handling included. Any change to
            // BuscaFiltroRankingSimplificado changes both responses.
            return BuscaFiltroRankingSimplificado();
        }

        #endregion

        #endregion

        #region CotacaoFrete

        /// <summary>
        /// Before the domain call, each non-empty period bound is parsed with Convert.ToDateTime
        /// under the current culture and rewritten as day/month/year text. For example, a query
        /// value in yyyy-MM-dd form reaches the domain as dd/MM/yyyy. Null or empty bounds are
        /// passed through untouched.
        /// </summary>
        [HttpGet("cotacaofrete")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.FT.CotacaoFrete.CardNET))]
        public IActionResult GetCotacaoFrete([FromQuery] ELDETEC.Radar.API.Model.FT.CotacaoFrete.FiltroNET filtro)
        {
            // Text that Convert.ToDateTime cannot parse throws a FormatException here, before any
            // domain work, so no status-code branch applies to it.
            if(!string.IsNullOrEmpty(filtro.PeriodoInicial))
                filtro.PeriodoInicial = Convert.ToDateTime(filtro.PeriodoInicial).ToString("dd/MM/yyyy");

            // The '/' in the format string is the current culture's date separator, not a literal
            // slash. The rewritten text therefore uses whatever separator that culture defines.
            if(!string.IsNullOrEmpty(filtro.PeriodoFinal))
                filtro.PeriodoFinal = Convert.ToDateTime(filtro.PeriodoFinal).ToString("dd/MM/yyyy");

            // Filled by the domain through the ref argument. It is returned only when the domain
            // reports OK.
            ELDETEC.Radar.API.Model.FT.CotacaoFrete.CardNET dados = new ELDETEC.Radar.API.Model.FT.CotacaoFrete.CardNET();

            // The filter passed here already holds the normalized period strings.
            HttpStatusCode retornoHttp = this.GetBaseParaRotinas().GetAcessoComercial().GetDominioCotacaoFrete().BuscaCotacaoFrete(ref filtro, ref dados);

            if (retornoHttp == HttpStatusCode.OK)
                return Ok(dados);
            else
                return StatusCode((int)retornoHttp);
        }

        [HttpGet("cotacaofrete/filtro")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.FT.CotacaoFrete.FiltroRetornoNET))]
        public IActionResult BuscaFiltroCotacaoFrete()
        {
            // The filter holder is filled through ref and returned only when the domain reports
            // OK.
            ELDETEC.Radar.API.Model.FT.CotacaoFrete.FiltroRetornoNET filtro = new ELDETEC.Radar.API.Model.FT.CotacaoFrete.FiltroRetornoNET();
            HttpStatusCode retornoHttp = this.GetBaseParaRotinas().GetAcessoComercial().GetDominioCotacaoFrete().BuscaFiltro(ref filtro);

            if (retornoHttp == HttpStatusCode.OK)
                return Ok(filtro);
            else
                return StatusCode((int)retornoHttp);
        }

        /// <summary>
        /// Same date normalization and ref/status pattern as GetCotacaoFrete, applied to the
        /// MargemVendas models and domain.
        /// </summary>
        [HttpGet("margemvendas")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.FT.MargemVendas.CardNET))]
        public IActionResult GetMargemVendas([FromQuery] ELDETEC.Radar.API.Model.FT.MargemVendas.FiltroNET filtro)
        {
            // Applies the same culture-based parse and day/month/year rewrite as the freight quote
            // endpoint, so both cards send their periods to their domains in the same text form.
            if (!string.IsNullOrEmpty(filtro.PeriodoInicial))
                filtro.PeriodoInicial = Convert.ToDateTime(filtro.PeriodoInicial).ToString("dd/MM/yyyy");

            if (!string.IsNullOrEmpty(filtro.PeriodoFinal))
                filtro.PeriodoFinal = Convert.ToDateTime(filtro.PeriodoFinal).ToString("dd/MM/yyyy");

            ELDETEC.Radar.API.Model.FT.MargemVendas.CardNET dados = new ELDETEC.Radar.API.Model.FT.MargemVendas.CardNET();

            // A non-OK status from BuscaMargemVendas returns that code without a body.
            HttpStatusCode retornoHttp = this.GetBaseParaRotinas().GetAcessoComercial().GetDominioMargemVendas().BuscaMargemVendas(ref filtro, ref dados);

            if (retornoHttp == HttpStatusCode.OK)
                return Ok(dados);
            else
                return StatusCode((int)retornoHttp);
        }

        /// <summary>
        /// The MargemVendas filter lookup. Like the freight quote lookup, it returns the filter
        /// only on OK.
        /// </summary>
        [HttpGet("margemvendas/filtro")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.FT.MargemVendas.FiltroRetornoNET))]
        public IActionResult BuscaFiltroMargemVendas()
        {
            ELDETEC.Radar.API.Model.FT.MargemVendas.FiltroRetornoNET filtro = new ELDETEC.Radar.API.Model.FT.MargemVendas.FiltroRetornoNET();
            HttpStatusCode retornoHttp = this.GetBaseParaRotinas().GetAcessoComercial().GetDominioMargemVendas().BuscaFiltro(ref filtro);

            if (retornoHttp == HttpStatusCode.OK)
                return Ok(filtro);
            else
                return StatusCode((int)retornoHttp);
        }

        #endregion

        #region ProcessosComerciais

        /// <summary>
        /// Same date normalization and ref/status pattern, for the ProcessosComerciais models and
        /// domain.
        /// </summary>
        [HttpGet("processoscomerciais")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.FT.ProcessosComerciais.CardNET))]
        public IActionResult GetProcessosComerciais([FromQuery] ELDETEC.Radar.API.Model.FT.ProcessosComerciais.FiltroNET filtro)
        {
            // An empty or null PeriodoInicial skips parsing and goes to the domain as received.
            if (!string.IsNullOrEmpty(filtro.PeriodoInicial))
                filtro.PeriodoInicial = Convert.ToDateTime(filtro.PeriodoInicial).ToString("dd/MM/yyyy");

            if (!string.IsNullOrEmpty(filtro.PeriodoFinal))
                filtro.PeriodoFinal = Convert.ToDateTime(filtro.PeriodoFinal).ToString("dd/MM/yyyy");

            ELDETEC.Radar.API.Model.FT.ProcessosComerciais.CardNET dados = new ELDETEC.Radar.API.Model.FT.ProcessosComerciais.CardNET();

            // dados is returned only when BuscaProcessosComerciais reports OK.
            HttpStatusCode retornoHttp = this.GetBaseParaRotinas().GetAcessoComercial().GetDominioProcessosComerciais().BuscaProcessosComerciais(ref filtro, ref dados);

            if (retornoHttp == HttpStatusCode.OK)
                return Ok(dados);
            else
                return StatusCode((int)retornoHttp);
        }

        /// <summary>
        /// The filter is passed by ref, so the instance the domain leaves in the variable is what
        /// gets serialized on OK.
        /// </summary>
        [HttpGet("processoscomerciais/filtro")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.FT.ProcessosComerciais.FiltroRetornoNET))]
        public IActionResult BuscaFiltroProcessosComerciais()
        {
            // The short name FiltroRetornoNET resolves through the using of ProcessosComerciais. If
            // another imported namespace gains a type with this name, the reference becomes
            // ambiguous and must be fully qualified.
            FiltroRetornoNET filtro = new ELDETEC.Radar.API.Model.FT.ProcessosComerciais.FiltroRetornoNET();
            HttpStatusCode retornoHttp = this.GetBaseParaRotinas().GetAcessoComercial().GetDominioProcessosComerciais().BuscaFiltro(ref filtro);

            if (retornoHttp == HttpStatusCode.OK)
                return Ok(filtro);
            else
                return StatusCode((int)retornoHttp);
        }

        #endregion

        #region Fluxos e Processos acompanhamento de pedido
        /// <summary>
        /// Order-tracking flow query, served by the consultas domain under GetAcessoCore instead of
        /// the comercial access area. The filter binds from the query and is passed by value. The
        /// answer is always 200 with result as the domain left it, since no status is read.
        /// </summary>
        [HttpGet("comercial/fluxosacompanhamentopedido")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.DadosConsultaFluxosAcompanhamentoPedido))]
        public IActionResult GetFluxosAcompanhamentoPedido([FromQuery] ELDETEC.Radar.API.Model.DadosConsultaFiltro filtroConsulta)
        {
            ELDETEC.Radar.API.Model.DadosConsultaFluxosAcompanhamentoPedido result = new ELDETEC.Radar.API.Model.DadosConsultaFluxosAcompanhamentoPedido();

            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaFluxosAcompanhamentoPedido(filtroConsulta, ref result);

            return Ok(result);

        }

        /// <summary>
        /// Looks up by a single codigo query parameter. The answer is 200 whatever the lookup
        /// finds, so a caller learns the outcome only from the returned content.
        /// </summary>
        [HttpGet("comercial/fluxosacompanhamentopedido/existe")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.DadosConsultaFluxosAcompanhamentoPedidoConteudo))]
        public IActionResult GetExisteFluxosAcompanhamentoPedido([FromQuery] string codigo)
        {
            ELDETEC.Radar.API.Model.DadosConsultaFluxosAcompanhamentoPedidoConteudo result = new ELDETEC.Radar.API.Model.DadosConsultaFluxosAcompanhamentoPedidoConteudo();

            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteFluxosAcompanhamentoPedido(codigo, ref result);

            return Ok(result);
        }


        /// <summary>
        /// Same shape as the flows query, with the same DadosConsultaFiltro, but it fills the
        /// processos model through its own consultas method.
        /// </summary>
        [HttpGet("comercial/processosacompanhamentopedido")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.DadosConsultaProcessosAcompanhamentoPedido))]
        public IActionResult GetProcessosAcompanhamentoPedido([FromQuery] ELDETEC.Radar.API.Model.DadosConsultaFiltro filtroConsulta)
        {
            ELDETEC.Radar.API.Model.DadosConsultaProcessosAcompanhamentoPedido result = new ELDETEC.Radar.API.Model.DadosConsultaProcessosAcompanhamentoPedido();

            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaProcessosAcompanhamentoPedido(filtroConsulta, ref result);

            return Ok(result);

        }

        /// <summary>
        /// Processos counterpart of the flows existence check. It takes codigo from the query and
        /// always answers 200 with the filled content.
        /// </summary>
        [HttpGet("comercial/processosacompanhamentopedido/existe")]
        [ProducesResponseType(200, Type = typeof(ELDETEC.Radar.API.Model.DadosConsultaProcessosAcompanhamentoPedidoConteudo))]
        public IActionResult GetExisteProcessosAcompanhamentoPedido([FromQuery] string codigo)
        {
            ELDETEC.Radar.API.Model.DadosConsultaProcessosAcompanhamentoPedidoConteudo result = new ELDETEC.Radar.API.Model.DadosConsultaProcessosAcompanhamentoPedidoConteudo();

            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteProcessosAcompanhamentoPedido(codigo, ref result);

            return Ok(result);
        }
        #endregion



    }
}
