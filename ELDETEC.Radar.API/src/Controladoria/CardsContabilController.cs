/*
 * Exposes authenticated, CORS-enabled GET endpoints under v1/cards that serve accounting cards:
 * DRE in simplified, detailed, chart and multi-company forms, account tracking, atypical-balance
 * accounts and economic analysis. The data actions share one shape. They rewrite any period
 * strings in the query filter as month/two-digit-year text and create an empty result object. They
 * pass both by ref down the GetBaseParaRotinas().GetAcessoContabil() chain to a domain object,
 * then answer with the status that call returned or with 200 and the filled object. The filtro and
 * config actions read no status from their domain call and always answer 200.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using System;
using ELDETEC.Radar.API.Connection;
using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.CN.SaldoDRE;
using System.Net;

namespace ELDETEC.Radar.API.Controllers.Controladoria
{
    /// <summary>
    /// Every action inherits [Authorize], so unauthenticated requests are turned away before any
    /// domain call. Routes are relative to v1/cards, for example GET
    /// v1/cards/dre/detalhado/grafico.
    /// </summary>
    [ApiController]
    [Route("v1/cards")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class CardsContabilController : WKControllerBase
    {
        /// <summary>
        /// Simplified DRE card for the period range bound from the query string.
        /// </summary>
        [HttpGet("dre")]
        [ProducesResponseType(typeof(ListaCardNET), 200)]
        public IActionResult GetDRE([FromQuery] FiltroNET filtroNET)
        {
            // Convert.ToDateTime parses with the server's current culture, and "M/yy" keeps only
            // month and two-digit year. A value parsed as day 15, month 7, year 2023 becomes
            // "7/23", and the "/" in the pattern is output as the culture's date separator.
            // Unparseable text throws FormatException out of the action. Null or empty periods
            // pass through unchanged.
            if (!string.IsNullOrEmpty(filtroNET.PeriodoInicial))
                filtroNET.PeriodoInicial = Convert.ToDateTime(filtroNET.PeriodoInicial).ToString("M/yy");

            if (!string.IsNullOrEmpty(filtroNET.PeriodoFinal))
                filtroNET.PeriodoFinal = Convert.ToDateTime(filtroNET.PeriodoFinal).ToString("M/yy");

            ListaCardNET lista = new ListaCardNET();
            // Filter and list go by ref, so the domain reads the normalized periods and can fill
            // or replace the list. The returned HttpStatusCode alone decides the response.
            HttpStatusCode status = this.GetBaseParaRotinas().GetAcessoContabil().GetDominioSaldoDRE().BuscaInformacoesCardDRESimplificado(ref filtroNET, ref lista);

            // Any status other than 200 is returned as a bare status code with no body, so a
            // NotFound from the domain becomes an empty 404 and whatever was put in the list is
            // dropped.
            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);

            return Ok(lista);
        }

        /// <summary>
        /// The detailed card adds a second, comparison range. All four bounds get the same M/yy
        /// rewrite, so both ranges reach the domain in one text form.
        /// </summary>
        [HttpGet("dre/detalhado")]
        public IActionResult GetDREDetalhado([FromQuery] FiltroDetalhadoNET filtroNET)
        {
            if (!string.IsNullOrEmpty(filtroNET.PeriodoInicial))
                filtroNET.PeriodoInicial = Convert.ToDateTime(filtroNET.PeriodoInicial).ToString("M/yy");

            if (!string.IsNullOrEmpty(filtroNET.PeriodoFinal))
                filtroNET.PeriodoFinal = Convert.ToDateTime(filtroNET.PeriodoFinal).ToString("M/yy");

            if (!string.IsNullOrEmpty(filtroNET.PeriodoInicialComparado))
                filtroNET.PeriodoInicialComparado = Convert.ToDateTime(filtroNET.PeriodoInicialComparado).ToString("M/yy");

            if (!string.IsNullOrEmpty(filtroNET.PeriodoFinalComparado))
                filtroNET.PeriodoFinalComparado = Convert.ToDateTime(filtroNET.PeriodoFinalComparado).ToString("M/yy");

            ListaCardDetalhadoNET lista = new ListaCardDetalhadoNET();
            HttpStatusCode status = this.GetBaseParaRotinas().GetAcessoContabil().GetDominioSaldoDRE().BuscaInformacoesCardDREDetalhado(ref filtroNET, ref lista);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);

            return Ok(lista);
        }

        /// <summary>
        /// Same four-period normalization as the detailed card, but with its own filter and result
        /// types and a separate domain call for chart data.
        /// </summary>
        [HttpGet("dre/detalhado/grafico")]
        public IActionResult GetDREDetalhadoGrafico([FromQuery] FiltroDetalhadoGraficoNET filtroNET)
        {
            if (!string.IsNullOrEmpty(filtroNET.PeriodoInicial))
                filtroNET.PeriodoInicial = Convert.ToDateTime(filtroNET.PeriodoInicial).ToString("M/yy");

            if (!string.IsNullOrEmpty(filtroNET.PeriodoFinal))
                filtroNET.PeriodoFinal = Convert.ToDateTime(filtroNET.PeriodoFinal).ToString("M/yy");

            if (!string.IsNullOrEmpty(filtroNET.PeriodoInicialComparado))
                filtroNET.PeriodoInicialComparado = Convert.ToDateTime(filtroNET.PeriodoInicialComparado).ToString("M/yy");

            if (!string.IsNullOrEmpty(filtroNET.PeriodoFinalComparado))
                filtroNET.PeriodoFinalComparado = Convert.ToDateTime(filtroNET.PeriodoFinalComparado).ToString("M/yy");

            ListaCardDetalhadoGraficoNET lista = new ListaCardDetalhadoGraficoNET();
            HttpStatusCode status = this.GetBaseParaRotinas().GetAcessoContabil().GetDominioSaldoDRE().BuscaInformacoesCardDREDetalhadoGrafico(ref filtroNET, ref lista);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);

            return Ok(lista);
        }

        /// <summary>
        /// Multi-company variant: only the main range is normalized before the domain fills the
        /// per-company list.
        /// </summary>
        [HttpGet("dre/multiempresas")]
        [ProducesResponseType(typeof(ListaCardMultiEmpresaNET), 200)]
        public IActionResult GetDREMultiEmpresas([FromQuery] FiltroMultiEmpresaNET filtroNET)
        {
            if (!string.IsNullOrEmpty(filtroNET.PeriodoInicial))
                filtroNET.PeriodoInicial = Convert.ToDateTime(filtroNET.PeriodoInicial).ToString("M/yy");

            if (!string.IsNullOrEmpty(filtroNET.PeriodoFinal))
                filtroNET.PeriodoFinal = Convert.ToDateTime(filtroNET.PeriodoFinal).ToString("M/yy");

            ListaCardMultiEmpresaNET lista = new ListaCardMultiEmpresaNET();
            HttpStatusCode status = this.GetBaseParaRotinas().GetAcessoContabil().GetDominioSaldoDRE().BuscaInformacoesCardDREMultiEmpresa(ref filtroNET, ref lista);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);

            return Ok(lista);
        }

        [HttpGet("dre/max-nivel")]
        public IActionResult GetMaxNivel()
        {
            // Starts at 0 and changes only if the domain writes through the ref. A 200 answer of 0
            // therefore also covers the case where the domain left the value untouched.
            uint nivelMaximo = 0;
            var status = this.GetBaseParaRotinas().GetAcessoContabil().GetDominioSaldoDRE().BuscaNivelMaximoPlanoAlternativo(ref nivelMaximo);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);

            return Ok(nivelMaximo);
        }

        /// <summary>
        /// Takes no input; the domain fills the multi-company info object and its status decides
        /// the response.
        /// </summary>
        [HttpGet("dre/possuimultiempresas")]
        [ProducesResponseType(typeof(InfoMultiEmpresaNET), 200)]
        public IActionResult PossuiMultiEmpresa()
        {
            InfoMultiEmpresaNET infoMultiEmpresa = new InfoMultiEmpresaNET();
            HttpStatusCode status = this.GetBaseParaRotinas().GetAcessoContabil().GetDominioSaldoDRE().PossuiMultiEmpresa(ref infoMultiEmpresa);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);

            return Ok(infoMultiEmpresa);
        }

        [HttpGet("dre/filtro")]
        [ProducesResponseType(typeof(FiltroNET), 200)]
        public IActionResult BuscaFiltroDRESimplificado()
        {
            FiltroNET filtro = new FiltroNET();
            // No status is read from this call. The response is 200 with the filter exactly as the
            // domain left it, unless the call throws.
            this.GetBaseParaRotinas().GetAcessoContabil().GetDominioSaldoDRE().BuscaFiltroDRESimplificado(ref filtro);

            return Ok(filtro);
        }

        /// <summary>
        /// Like the simplified filter endpoint: the detailed filter comes back with 200 regardless
        /// of what the domain did.
        /// </summary>
        [HttpGet("dre/detalhado/filtro")]
        [ProducesResponseType(typeof(FiltroNET), 200)]
        public IActionResult BuscaFiltroDREDetalhado()
        {
            FiltroDetalhadoNET filtro = new FiltroDetalhadoNET();
            this.GetBaseParaRotinas().GetAcessoContabil().GetDominioSaldoDRE().BuscaFiltroDREDetalhado(ref filtro);

            return Ok(filtro);
        }

        /// <summary>
        /// Account-tracking card takes no query input; the domain builds the whole list itself.
        /// </summary>
        [HttpGet("acompanhamentocontas")]
        [ProducesResponseType(typeof(DadosListaCardAcompanhamentoContas), 200)]
        public IActionResult GetAcompanhamentoContas()
        {
            DadosListaCardAcompanhamentoContas lista = new DadosListaCardAcompanhamentoContas();
            HttpStatusCode status = this.GetBaseParaRotinas().GetAcessoContabil().GetDominioAcompanhamentoContas().BuscaInformacoesCardAcompanhamentoContas(ref lista);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);

            return Ok(lista);
        }

        [HttpGet("contasaldoatipico")]
        [ProducesResponseType(typeof(DadosListaCardContaSaldoAtipico), 200)]
        public IActionResult GetContasSaldosAtipico([FromQuery] Model.DadosCardContaSaldoAtipicoFiltro filtro)
        {
            // Guarantees the domain gets a default-constructed filter instead of null when binding
            // produced none.
            if (filtro == null)
                filtro = new Model.DadosCardContaSaldoAtipicoFiltro();

            DadosListaCardContaSaldoAtipico lista = new DadosListaCardContaSaldoAtipico();
            HttpStatusCode status = this.GetBaseParaRotinas().GetAcessoContabil().GetDominioContaSaldoAtipico().BuscaInformacoesCardContaSaldoAtipico(
                ref filtro, ref lista);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);

            return Ok(lista);
        }

        [HttpGet("contasaldoatipico/config/propriedades")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoConfiguracoesContasSaldoAtipico()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            // Screen-access data is returned with 200 whatever the domain call does, as in every
            // config endpoint below.
            this.GetBaseParaRotinas().GetAcessoContabil().GetDominioContaSaldoAtipico().BuscaInformacoesAcessoTelaConfiguracoes(ref dados);

            return Ok(dados);
        }

        [HttpGet("dre/config/propriedades")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoPropriedadesDRE()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            // Same pattern for the DRE properties screen.
            this.GetBaseParaRotinas().GetAcessoContabil().GetDominioSaldoDRE().BuscaInformacoesAcessoTelaPropriedades(ref dados);

            return Ok(dados);
        }

        [HttpGet("dre/config/planoalternativo")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoPlanoAlternativoDRE()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            // Same pattern for the DRE alternative-plan screen.
            this.GetBaseParaRotinas().GetAcessoContabil().GetDominioSaldoDRE().BuscaInformacoesAcessoTelaPlano(ref dados);

            return Ok(dados);
        }

        [HttpGet("acompanhamentocontas/config/propriedades")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoConfiguracoesAcompanhamentoContas()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            // Same pattern for the account-tracking settings screen.
            this.GetBaseParaRotinas().GetAcessoContabil().GetDominioAcompanhamentoContas().BuscaInformacoesAcessoTelaConfiguracoes(ref dados);

            return Ok(dados);
        }

        [HttpGet("acompanhamentocontas/config/lancamentos")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoAcompanhamentoContasLancamentos()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            // Same pattern for the account-tracking entries screen.
            this.GetBaseParaRotinas().GetAcessoContabil().GetDominioAcompanhamentoContas().BuscaInformacoesAcessoTelaLancamentos(ref dados);

            return Ok(dados);
        }

        [HttpGet("analiseeconomico")]
        [ProducesResponseType(typeof(DadosListaCardAnaliseEconomico), 200)]
        public IActionResult GetAnaliseEconomico([FromQuery] Model.DadosCardAnaliseEconomicoFiltro filtro)
        {
            // Only the main range exists in this filter type, so only these two bounds are
            // rewritten to M/yy.
            if (!string.IsNullOrEmpty(filtro.PeriodoInicial))
                filtro.PeriodoInicial = Convert.ToDateTime(filtro.PeriodoInicial).ToString("M/yy");

            if (!string.IsNullOrEmpty(filtro.PeriodoFinal))
                filtro.PeriodoFinal = Convert.ToDateTime(filtro.PeriodoFinal).ToString("M/yy");

            DadosListaCardAnaliseEconomico lista = new DadosListaCardAnaliseEconomico();
            HttpStatusCode status = this.GetBaseParaRotinas().GetAcessoContabil().GetDominioAnaliseEconomico().BuscaInformacoesCardAnaliseEconomicaSimplificado(ref filtro,
                ref lista);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);

            return Ok(lista);
        }

        /// <summary>
        /// Uses the same filter type as the simplified analysis endpoint but asks the domain for
        /// the detailed list.
        /// </summary>
        [HttpGet("analiseeconomico/detalhado")]
        [ProducesResponseType(typeof(DadosListaCardAnaliseEconomicoDetalhado), 200)]
        public IActionResult GetAnaliseEconomicoDetalhado([FromQuery] Model.DadosCardAnaliseEconomicoFiltro filtro)
        {
            if (!string.IsNullOrEmpty(filtro.PeriodoInicial))
                filtro.PeriodoInicial = Convert.ToDateTime(filtro.PeriodoInicial).ToString("M/yy");

            if (!string.IsNullOrEmpty(filtro.PeriodoFinal))
                filtro.PeriodoFinal = Convert.ToDateTime(filtro.PeriodoFinal).ToString("M/yy");

            DadosListaCardAnaliseEconomicoDetalhado lista = new DadosListaCardAnaliseEconomicoDetalhado();
            HttpStatusCode status = this.GetBaseParaRotinas().GetAcessoContabil().GetDominioAnaliseEconomico().BuscaInformacoesCardAnaliseEconomicaDetalhado(
                ref filtro, ref lista);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);

            return Ok(lista);
        }

        [HttpGet("analiseeconomico/comparado")]
        [ProducesResponseType(typeof(DadosListaCardAnaliseEconomicoComparado), 200)]
        public IActionResult GetAnaliseEconomicoComparado([FromQuery] Model.DadosCardAnaliseEconomicoComparadoFiltro filtro)
        {
            // The comparison filter carries a second range; all four bounds are normalized as in
            // the detailed DRE endpoints.
            if (!string.IsNullOrEmpty(filtro.PeriodoInicial))
                filtro.PeriodoInicial = Convert.ToDateTime(filtro.PeriodoInicial).ToString("M/yy");

            if (!string.IsNullOrEmpty(filtro.PeriodoFinal))
                filtro.PeriodoFinal = Convert.ToDateTime(filtro.PeriodoFinal).ToString("M/yy");

            if (!string.IsNullOrEmpty(filtro.PeriodoInicialComparado))
                filtro.PeriodoInicialComparado = Convert.ToDateTime(filtro.PeriodoInicialComparado).ToString("M/yy");

            if (!string.IsNullOrEmpty(filtro.PeriodoFinalComparado))
                filtro.PeriodoFinalComparado = Convert.ToDateTime(filtro.PeriodoFinalComparado).ToString("M/yy");

            DadosListaCardAnaliseEconomicoComparado lista = new DadosListaCardAnaliseEconomicoComparado();
            HttpStatusCode status = this.GetBaseParaRotinas().GetAcessoContabil().GetDominioAnaliseEconomico().BuscaInformacoesCardAnaliseEconomicaComparado(
                ref filtro, ref lista);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);

            return Ok(lista);
        }

        [HttpGet("analiseeconomico/formulas")]
        [ProducesResponseType(typeof(DadosFormulasAnaliseEconomico), 200)]
        public IActionResult GetAnaliseEconomicoFormulas()
        {
            // Takes no input; the formula list and the status both come from the domain.
            DadosListaFormulasAnaliseEconomico lista = new DadosListaFormulasAnaliseEconomico();
            HttpStatusCode status = this.GetBaseParaRotinas().GetAcessoContabil().GetDominioAnaliseEconomico().BuscaFormulasAnaliseEconomica(ref lista);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);

            return Ok(lista);
        }

        [HttpGet("analiseeconomico/config/formulas")]
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        public IActionResult GetDadosAcessoCadastroFormulas()
        {
            DadosAcessoTela dados = new DadosAcessoTela();
            // Screen-access data for the formula registration screen, always answered with 200.
            this.GetBaseParaRotinas().GetAcessoContabil().GetDominioAnaliseEconomico().BuscaInformacoesAcessoTelaCadastroFormulas(ref dados);

            return Ok(dados);
        }

        [HttpGet("analiseeconomico/filtro")]
        [ProducesResponseType(typeof(DadosCardAnaliseEconomicoFiltro), 200)]
        public IActionResult BuscaFiltroAnaliseEconomico()
        {
            DadosCardAnaliseEconomicoFiltro filtro = new DadosCardAnaliseEconomicoFiltro();
            // Returns the simplified analysis filter as the domain fills it, without checking any
            // status.
            this.GetBaseParaRotinas().GetAcessoContabil().GetDominioAnaliseEconomico().BuscaFiltroAnaliseEconomicoSimplificado(ref filtro);

            return Ok(filtro);
        }

        [HttpGet("analiseeconomico/comparado/filtro")]
        [ProducesResponseType(typeof(DadosCardAnaliseEconomicoComparadoFiltro), 200)]
        public IActionResult BuscaFiltroAnaliseEconomicoComparado()
        {
            DadosCardAnaliseEconomicoComparadoFiltro filtro = new DadosCardAnaliseEconomicoComparadoFiltro();
            // Comparison analysis filter, returned with 200 in the same unchecked way.
            this.GetBaseParaRotinas().GetAcessoContabil().GetDominioAnaliseEconomico().BuscaFiltroAnaliseEconomicoComparado(ref filtro);

            return Ok(filtro);
        }
    }
}
