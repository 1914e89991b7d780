using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.FN.ConciliacaoTesourariaBanco;

namespace ELDETEC.Radar.API.Controllers.Financas
{
    /// <summary>
    /// Every card endpoint sits under the "v1/cards" route, needs a signed-in user through the
    /// Authorize attribute, and applies the "CORSPolicy" CORS policy. Each card exposes a data
    /// route and a "/filtro" route, plus option-list routes the front end uses to fill its filter
    /// controls.
    /// </summary>
    [ApiController]
    [Route("v1/cards")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class CardsFinanceiroController : WKControllerBase
    {
        #region Card Fluxo Caixa      
        /// <summary>
        /// [Card-Fluxo de Caixa]-->Busca as informações do fluxo de caixa para mostrar no card.
        /// </summary>
        /// <param name="filtro">Filtro pesquisado pelo usuário.</param>
        /// <returns>Código HTTP.</returns> 
        [HttpGet("fluxocaixa")]
        [ProducesResponseType(typeof(DadosCardFluxoCaixa), StatusCodes.Status200OK)]
        public IActionResult GetCardFluxoCaixa([FromQuery] DadosCardFiltroFluxoCaixa filtro)
        {
            // Unlike the other cards, this one converts a period only when it was sent, so either
            // bound may be left open. Convert.ToDateTime parses with the server's current culture,
            // and text it cannot parse throws a FormatException that this action does not catch.
            if (!string.IsNullOrEmpty(filtro.PeriodoInicial)) filtro.PeriodoInicial = Convert.ToDateTime(filtro.PeriodoInicial).ToString("dd/MM/yy");
            // Same rule as the start of the period. A missing end date is passed on as null or
            // empty text rather than being replaced by a default.
            if (!string.IsNullOrEmpty(filtro.PeriodoFinal)) filtro.PeriodoFinal = Convert.ToDateTime(filtro.PeriodoFinal).ToString("dd/MM/yy");
            List<DadosCardFluxoCaixa> listCardFluxoCaixa = new List<DadosCardFluxoCaixa>();

            // The filter and the list are passed by ref, so the domain call may change both. The
            // filter it gets has dates already rewritten as dd/MM/yy text, a two-digit year with
            // no time of day.
            var response = GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioFluxoCaixa().BuscaInformacoesCardFluxoCaixa(ref filtro, ref listCardFluxoCaixa);
            // Any status other than OK is returned as a bare status code. The list is dropped even
            // if the domain call partly filled it.
            if (response != System.Net.HttpStatusCode.OK) return StatusCode((int)response);
            return Ok(listCardFluxoCaixa);
        }
        
        /// <summary>
        /// [Card-Fluxo de Caixa]-->Busca o filtro do card de fluxo de caixa.
        /// </summary>
        /// <returns>Código HTTP.</returns>  
        [HttpGet("fluxocaixa/filtro")]
        [ProducesResponseType(typeof(DadosCardFiltroFluxoCaixa), StatusCodes.Status200OK)]
        public IActionResult BuscaFiltroFluxoCaixa()
        {
            // This route starts from a new filter and lets the domain fill in the card's default
            // values. The call's return value is not checked, so this route always answers 200
            // with whatever was filled.
            DadosCardFiltroFluxoCaixa filtro = new DadosCardFiltroFluxoCaixa();
            GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioFluxoCaixa().BuscaFiltroFluxoCaixa(ref filtro);
            return Ok(filtro);
        }       
                
        /// <summary>
        /// [Card-Fluxo de Caixa]-->Busca as informações do filtro de situação do card de fluxo de caixa.
        /// </summary>
        /// <returns>Código HTTP.</returns>  
        [HttpGet("fluxocaixa/situacoes")]
        [ProducesResponseType(typeof(DadosCardItemFiltroFluxoCaixa), StatusCodes.Status200OK)]
        public IActionResult GetFiltroSituacaoFluxoCaixa()
        {
            // The option-list routes follow one pattern. They pass an empty list by ref to the
            // domain, ignore the result and always return 200, even when the list comes back
            // empty.
            List<DadosCardItemFiltroFluxoCaixa> listFiltro = new List<DadosCardItemFiltroFluxoCaixa>();
            GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioFluxoCaixa().BuscaInformacoesFiltroSituacao(ref listFiltro);
            return Ok(listFiltro);
        }

        /// <summary>
        /// [Card-Fluxo de Caixa]-->Busca as informações do filtro de naturezas do card de fluxo de caixa.
        /// </summary>
        /// <returns>Código HTTP.</returns>  
        [HttpGet("fluxocaixa/naturezas")]
        [ProducesResponseType(typeof(DadosCardItemFiltroFluxoCaixa), StatusCodes.Status200OK)]
        public IActionResult GetFiltroNaturezaFluxoCaixa()
        {
            List<DadosCardItemFiltroFluxoCaixa> listFiltro = new List<DadosCardItemFiltroFluxoCaixa>();
            GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioFluxoCaixa().BuscaInformacoesFiltroNatureza(ref listFiltro);
            return Ok(listFiltro);
        }

        /// <summary>
        /// [Card-Fluxo de Caixa]-->Busca as informações do filtro de periodicidade do card de fluxo de caixa.
        /// </summary>
        /// <returns>Código HTTP.</returns>  
        [HttpGet("fluxocaixa/periodicidades")]
        [ProducesResponseType(typeof(DadosCardItemFiltroFluxoCaixa), StatusCodes.Status200OK)]
        public IActionResult GetFiltroPeriodicidadeFluxoCaixa()
        {
            List<DadosCardItemFiltroFluxoCaixa> listFiltro = new List<DadosCardItemFiltroFluxoCaixa>();
            GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioFluxoCaixa().BuscaInformacoesFiltroPeriodicidade(ref listFiltro);
            return Ok(listFiltro);
        }

        /// <summary>
        /// [Card-Fluxo de Caixa]-->Busca as contas bancarias para o filtro do fluxo de caixa.
        /// </summary>
        /// <param name="filtroConsulta">Filtro para a consulta de Contas Bancarias.</param>
        /// <returns>Código HTTP.</returns>  
        [HttpGet("fluxocaixa/contasbancarias")]
        [ProducesResponseType(typeof(DadosConsultaContasBancarias), StatusCodes.Status200OK)]
        public IActionResult GetContasBancariasFluxo([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // The fluxo caixa and saldo cards share this query of bank accounts, so a change in
            // BuscaDadosConsultaContasBancarias affects both option lists.
            DadosConsultaContasBancarias contaBancaria = new DadosConsultaContasBancarias();
            GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaContasBancarias(filtroConsulta, ref contaBancaria);
            return Ok(contaBancaria);
        }
        #endregion

        #region Card Saldo Banco   
        /// <summary>
        /// [Card-Saldo do Banco]-->Busca as informações do saldo bancário para mostrar no card.
        /// </summary>
        /// <param name="filtro">Filtro pesquisado pelo usuário.</param>
        /// <returns>Código HTTP.</returns>       
        [HttpGet("saldo")]
        [ProducesResponseType(typeof(DadosCardSaldoBanco), StatusCodes.Status200OK)]
        public IActionResult GetCardSaldosBancarios([FromQuery] DadosCardFiltroSaldoBanco filtro)
        {
            // Unlike the fluxo caixa card, both bounds are always converted here. A null period
            // becomes DateTime.MinValue, so the domain receives "01/01/01". Text that is empty or
            // cannot be parsed throws a FormatException instead.
            filtro.PeriodoInicial = Convert.ToDateTime(filtro.PeriodoInicial).ToString("dd/MM/yy");
            // The same conversion applies to the end of the period, so a request that leaves it
            // out still reaches the domain with a concrete date.
            filtro.PeriodoFinal = Convert.ToDateTime(filtro.PeriodoFinal).ToString("dd/MM/yy");
            List<DadosCardSaldoBanco> listCardSaldoBanco = new List<DadosCardSaldoBanco>();

            // As with the other cards, the filter goes by ref and the dates have already been
            // reduced to the dd/MM/yy format.
            var response = GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioSaldoBanco().BuscaInformacoesCardSaldosBancarios(ref filtro, ref listCardSaldoBanco);
            // Any status other than OK is passed through with no body.
            if (response != System.Net.HttpStatusCode.OK) return StatusCode((int)response);
            return Ok(listCardSaldoBanco);
        }
        
        /// <summary>
        /// [Card-Saldo do Banco]-->Busca o filtro do card de saldo bancario.
        /// </summary>
        /// <returns>Código HTTP.</returns> 
        [HttpGet("saldo/filtro")]
        [ProducesResponseType(typeof(DadosCardFiltroSaldoBanco), StatusCodes.Status200OK)]
        public IActionResult BuscaFiltroSaldo()
        {
            DadosCardFiltroSaldoBanco filtro = new DadosCardFiltroSaldoBanco();
            GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioSaldoBanco().BuscaFiltroSaldoBanco(ref filtro);
            return Ok(filtro);
        }      
        
        /// <summary>
        /// [Card-Saldo do Banco]-->Busca as informações do filtro de tipo de data do card de saldo bancário.
        /// </summary>
        /// <returns>Código HTTP.</returns>  
        [HttpGet("saldo/tiposdata")]
        [ProducesResponseType(typeof(DadosCardItemFiltroSaldoBanco), StatusCodes.Status200OK)]
        public IActionResult GetFiltroTipoDataSaldosBancarios()
        {
            List<DadosCardItemFiltroSaldoBanco> listFiltro = new List<DadosCardItemFiltroSaldoBanco>();
            GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioSaldoBanco().BuscaInformacoesFiltroTipoData(ref listFiltro);
            return Ok(listFiltro);
        }

        /// <summary>
        /// [Card-Saldo do Banco]-->Busca as contas bancarias para a busca de saldo bancarios.
        /// </summary>
        /// <param name="filtroConsulta">Filtro para a consulta de Contas Bancarias.</param>
        /// <returns>Código HTTP.</returns>  
        [HttpGet("saldo/contasbancarias")]
        [ProducesResponseType(typeof(DadosConsultaContasBancarias), StatusCodes.Status200OK)]
        public IActionResult GetContasBancariasSaldo([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            // This is the same bank-account query as the fluxo caixa route. Only the route name
            // differs.
            DadosConsultaContasBancarias contaBancaria = new DadosConsultaContasBancarias();
            GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaContasBancarias(filtroConsulta, ref contaBancaria);
            return Ok(contaBancaria);
        }
        #endregion

        #region Card Contas a Receber
        /// <summary>
        /// [Card-Contas a Receber]-->Busca as informações das contas a receber para mostrar no card.
        /// </summary>
        /// <param name="filtro">Filtro pesquisado pelo usuário.</param>
        /// <returns>Código HTTP.</returns>        
        [HttpGet("contasreceber")]
        [ProducesResponseType(typeof(DadosCardReceber), StatusCodes.Status200OK)]
        public IActionResult GetCardContasReceber([FromQuery] DadosCardFiltroContasReceberPagar filtro)
        {
            // Both bounds are converted unconditionally, as in the saldo card. A missing value
            // becomes "01/01/01", and text that cannot be parsed throws.
            filtro.PeriodoInicial = Convert.ToDateTime(filtro.PeriodoInicial).ToString("dd/MM/yy");
            filtro.PeriodoFinal = Convert.ToDateTime(filtro.PeriodoFinal).ToString("dd/MM/yy");
            // The title type is forced to CR after binding. Whatever the query string sent for
            // TipoTitulo, this route only queries receivables, even though it shares its filter
            // class with contas a pagar.
            filtro.TipoTitulo = ETipoTitulo.CR;
            DadosCardReceber receber = new DadosCardReceber();

            // The filter goes by ref with TipoTitulo already set. The domain method is specific to
            // receivables, but it still receives the type through the filter.
            var response = GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioContasReceberPagar().BuscaInformacoesCardContasReceber(ref filtro, ref receber);
            if (response != System.Net.HttpStatusCode.OK) return StatusCode((int)response);
            return Ok(receber);
        }

        /// <summary>
        /// [Card-Contas a Receber]-->Busca o filtro do card de contas a receber.
        /// </summary>
        /// <returns>Código HTTP.</returns>  
        [HttpGet("contasreceber/filtro")]
        [ProducesResponseType(typeof(DadosCardFiltroContasReceberPagar), StatusCodes.Status200OK)]
        public IActionResult BuscaFiltroContasReceber()
        {
            // The filter class is shared with contas a pagar. The title type passed here makes the
            // domain build the defaults for receivables.
            DadosCardFiltroContasReceberPagar filtro = new DadosCardFiltroContasReceberPagar();
            GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioContasReceberPagar().BuscaFiltroContasReceberPagar(ETipoTitulo.CR, ref filtro);
            return Ok(filtro);
        }

        /// <summary>
        /// [Card-Contas a Receber]-->Busca as informações do filtro de situação do card de contas a receber.
        /// </summary>
        /// <returns>Código HTTP.</returns>  
        [HttpGet("contasreceber/situacoes")]
        [ProducesResponseType(typeof(DadosCardItemFiltroContasReceberPagar), StatusCodes.Status200OK)]
        public IActionResult GetFiltroSituacaoContasReceber()
        {
            // The situações and tipos de data lists depend on the title type, so this route passes
            // CR.
            List<DadosCardItemFiltroContasReceberPagar> listFiltro = new List<DadosCardItemFiltroContasReceberPagar>();
            GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioContasReceberPagar().BuscaInformacoesFiltroSituacao(ETipoTitulo.CR, ref listFiltro);
            return Ok(listFiltro);
        }

        /// <summary>
        /// [Card-Contas a Receber]-->Busca as informações do filtro de naturezas do card de contas a receber.
        /// </summary>
        /// <returns>Código HTTP.</returns>  
        [HttpGet("contasreceber/naturezas")]
        [ProducesResponseType(typeof(DadosCardItemFiltroContasReceberPagar), StatusCodes.Status200OK)]
        public IActionResult GetFiltroNaturezaContasReceber()
        {
            List<DadosCardItemFiltroContasReceberPagar> listFiltro = new List<DadosCardItemFiltroContasReceberPagar>();
            // The naturezas list takes no title type. Receivables and payables get the same list
            // from the same call.
            GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioContasReceberPagar().BuscaInformacoesFiltroNatureza(ref listFiltro);
            return Ok(listFiltro);
        }

        /// <summary>
        /// [Card-Contas a Receber]-->Busca as informações do filtro de tipo de data do card de contas a receber.
        /// </summary>
        /// <returns>Código HTTP.</returns>  
        [HttpGet("contasreceber/tiposdata")]
        [ProducesResponseType(typeof(DadosCardItemFiltroContasReceberPagar), StatusCodes.Status200OK)]
        public IActionResult GetFiltroTiposDataContasReceber()
        {
            List<DadosCardItemFiltroContasReceberPagar> listFiltro = new List<DadosCardItemFiltroContasReceberPagar>();
            GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioContasReceberPagar().BuscaInformacoesFiltroTipoData(ETipoTitulo.CR, ref listFiltro);
            return Ok(listFiltro);
        }

        /// <summary>
        /// [Card-Contas a Receber]-->Busca as informações do filtro de ordenações do card de contas a receber.
        /// </summary>
        /// <returns>Código HTTP.</returns>  
        [HttpGet("contasreceber/ordenacoes")]
        [ProducesResponseType(typeof(DadosCardItemFiltroContasReceberPagar), StatusCodes.Status200OK)]
        public IActionResult GetFiltroOrdenacoesContasReceber()
        {
            List<DadosCardItemFiltroContasReceberPagar> listFiltro = new List<DadosCardItemFiltroContasReceberPagar>();
            // The ordering list also takes no title type and matches the one returned by contas a
            // pagar.
            GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioContasReceberPagar().BuscaInformacoesFiltroOrdenacao(ref listFiltro);
            return Ok(listFiltro);
        }

        /// <summary>
        /// [Card-Contas a Receber]-->Busca as informações do filtro de contas do tipo sacado do card de contas a receber.
        /// </summary>
        /// <returns>Código HTTP.</returns>  
        [HttpGet("contasreceber/contassacado")]
        [ProducesResponseType(typeof(DadosConsultaContas), StatusCodes.Status200OK)]
        public IActionResult GetContasSacadoContasReceber([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            DadosConsultaContas contasSacado = new DadosConsultaContas();
            // The account query is limited to ETipoConta.SC for the receivables card. The final
            // argument is passed as 0, and contas a pagar passes the same value.
            GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaContas(filtroConsulta, ref contasSacado, ETipoConta.SC, 0);
            return Ok(contasSacado);
        }
        #endregion

        #region Card Contas a Pagar
        /// <summary>
        /// [Card-Contas a Pagar]-->Busca as informações das contas a pagar para mostrar no card.
        /// </summary>
        /// <param name="filtro">Filtro pesquisado pelo usuário.</param>
        /// <returns>Código HTTP.</returns>        
        [HttpGet("contaspagar")]
        [ProducesResponseType(typeof(DadosCardPagar), StatusCodes.Status200OK)]
        public IActionResult GetCardContasPagar([FromQuery] DadosCardFiltroContasReceberPagar filtro)
        {
            // The conversion rules are the same as for contas a receber. A missing bound becomes
            // "01/01/01", and text that cannot be parsed throws.
            filtro.PeriodoInicial = Convert.ToDateTime(filtro.PeriodoInicial).ToString("dd/MM/yy");
            filtro.PeriodoFinal = Convert.ToDateTime(filtro.PeriodoFinal).ToString("dd/MM/yy");
            // The title type is forced to CP, so any TipoTitulo sent in the query string is
            // overwritten before the domain sees it.
            filtro.TipoTitulo = ETipoTitulo.CP;
            DadosCardPagar pagar = new DadosCardPagar();

            // Payables have their own domain method but receive the same filter shape as
            // receivables.
            var response = GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioContasReceberPagar().BuscaInformacoesCardContasPagar(ref filtro, ref pagar);
            if (response != System.Net.HttpStatusCode.OK) return StatusCode((int)response);
            return Ok(pagar);
        }

        /// <summary>
        /// [Card-Contas a Pagar]-->Busca o filtro do card de contas a pagar.
        /// </summary>
        /// <returns>Código HTTP.</returns>  
        [HttpGet("contaspagar/filtro")]
        [ProducesResponseType(typeof(DadosCardFiltroContasReceberPagar), StatusCodes.Status200OK)]
        public IActionResult BuscaFiltroContasPagar()
        {
            DadosCardFiltroContasReceberPagar filtro = new DadosCardFiltroContasReceberPagar();
            // This is the same defaults call as contas a receber, but with CP.
            GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioContasReceberPagar().BuscaFiltroContasReceberPagar(ETipoTitulo.CP, ref filtro);
            return Ok(filtro);
        }

        /// <summary>
        /// [Card-Contas a Pagar]-->Busca as informações do filtro de situação do card de contas a pagar.
        /// </summary>
        /// <returns>Código HTTP.</returns>  
        [HttpGet("contaspagar/situacoes")]
        [ProducesResponseType(typeof(DadosCardItemFiltroContasReceberPagar), StatusCodes.Status200OK)]
        public IActionResult GetFiltroSituacaoContasPagar()
        {
            List<DadosCardItemFiltroContasReceberPagar> listFiltro = new List<DadosCardItemFiltroContasReceberPagar>();
            // The situações list for payables is selected by passing CP.
            GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioContasReceberPagar().BuscaInformacoesFiltroSituacao(ETipoTitulo.CP, ref listFiltro);
            return Ok(listFiltro);
        }

        /// <summary>
        /// [Card-Contas a Pagar]-->Busca as informações do filtro de naturezas do card de contas a pagar.
        /// </summary>
        /// <returns>Código HTTP.</returns>  
        [HttpGet("contaspagar/naturezas")]
        [ProducesResponseType(typeof(DadosCardItemFiltroContasReceberPagar), StatusCodes.Status200OK)]
        public IActionResult GetFiltroNaturezaContasPagar()
        {
            List<DadosCardItemFiltroContasReceberPagar> listFiltro = new List<DadosCardItemFiltroContasReceberPagar>();
            // This is the same call with no title type as in contas a receber, so both cards get
            // the same naturezas list.
            GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioContasReceberPagar().BuscaInformacoesFiltroNatureza(ref listFiltro);
            return Ok(listFiltro);
        }

        /// <summary>
        /// [Card-Contas a Pagar]-->Busca as informações do filtro de tipo de data do card de contas a pagar.
        /// </summary>
        /// <returns>Código HTTP.</returns>  
        [HttpGet("contaspagar/tiposdata")]
        [ProducesResponseType(typeof(DadosCardItemFiltroContasReceberPagar), StatusCodes.Status200OK)]
        public IActionResult GetFiltroTiposDataContasPagar()
        {
            List<DadosCardItemFiltroContasReceberPagar> listFiltro = new List<DadosCardItemFiltroContasReceberPagar>();
            // Payables get their tipos de data list by passing CP.
            GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioContasReceberPagar().BuscaInformacoesFiltroTipoData(ETipoTitulo.CP, ref listFiltro);
            return Ok(listFiltro);
        }

        /// <summary>
        /// [Card-Contas a Pagar]-->Busca as informações do filtro de ordenações do card de contas a pagar.
        /// </summary>
        /// <returns>Código HTTP.</returns>  
        [HttpGet("contaspagar/ordenacoes")]
        [ProducesResponseType(typeof(DadosCardItemFiltroContasReceberPagar), StatusCodes.Status200OK)]
        public IActionResult GetFiltroOrdenacoesContasPagar()
        {
            List<DadosCardItemFiltroContasReceberPagar> listFiltro = new List<DadosCardItemFiltroContasReceberPagar>();
            // This call matches the contas a receber ordering route and takes no title type.
            GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioContasReceberPagar().BuscaInformacoesFiltroOrdenacao(ref listFiltro);
            return Ok(listFiltro);
        }

        /// <summary>
        /// [Card-Contas a Pagar]-->Busca as informações do filtro de contas do tipo cedente do card de contas a pagar.
        /// </summary>
        /// <returns>Código HTTP.</returns>  
        [HttpGet("contaspagar/contascedente")]
        [ProducesResponseType(typeof(DadosConsultaContas), StatusCodes.Status200OK)]
        public IActionResult GetContasCedenteContasPagar([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            DadosConsultaContas contasCedente = new DadosConsultaContas();
            // The account query is limited to ETipoConta.CD for the payables card, with the same
            // final argument of 0 as the receivables route.
            GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaContas(filtroConsulta, ref contasCedente, ETipoConta.CD, 0);
            return Ok(contasCedente);
        }
        #endregion

        #region Card Indicadores
        /// <summary>
        /// [Card-Indicadores]-->Busca as informações dos indicadores para mostrar no card.
        /// </summary>
        /// <param name="filtro">Filtro pesquisado pelo usuário.</param>
        /// <returns>Código HTTP.</returns>        
        [HttpGet("indicadores")]
        [ProducesResponseType(typeof(DadosCardIndicadores), StatusCodes.Status200OK)]
        public IActionResult GetCardIndicadores([FromQuery] DadosCardFiltroIndicadores filtro)
        {
            // Both bounds are always converted. A missing value becomes "01/01/01", and text that
            // cannot be parsed throws.
            filtro.PeriodoInicial = Convert.ToDateTime(filtro.PeriodoInicial).ToString("dd/MM/yy");
            filtro.PeriodoFinal = Convert.ToDateTime(filtro.PeriodoFinal).ToString("dd/MM/yy");
            DadosCardIndicadores indicadores = new DadosCardIndicadores();

            // Unlike the other cards, this filter is passed by value, so the domain's changes to
            // it are not seen here.
            var response = GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioIndicadores().BuscaInformacoesIndicadores(filtro, ref indicadores);
            // Any status other than OK is returned without a body.
            if (response != System.Net.HttpStatusCode.OK) return StatusCode((int)response);
            return Ok(indicadores);
        }

        /// <summary>
        /// [Card-Indicadores]-->Busca o filtro do card de indicadores.
        /// </summary>
        /// <returns>Código HTTP.</returns>  
        [HttpGet("indicadores/filtro")]
        [ProducesResponseType(typeof(DadosCardFiltroIndicadores), StatusCodes.Status200OK)]
        public IActionResult BuscaFiltroIndicadores()
        {
            DadosCardFiltroIndicadores filtro = new DadosCardFiltroIndicadores();
            // Here the return value is ignored, so this route always returns 200.
            GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioIndicadores().BuscaFiltroIndicadores(ref filtro);
            return Ok(filtro);
        }
        #endregion

        #region Card Conciliação Tesouraria x Banco
        /// <summary>
        /// [Card-Conciliação Tesouraria x Banco]-->Busca as informações da conciliação de tesouraria x bancos para mostrar no card.
        /// </summary>
        /// <param name="filtro">Filtro pesquisado pelo usuário, Exemplo: parcelas, banco, paginação.</param>
        /// <returns>Código HTTP.</returns>        
        [HttpGet("conciliacaotesourariabanco")]
        [ProducesResponseType(typeof(CardNET), StatusCodes.Status200OK)]
        public IActionResult GetCardConciliacaoTesourariaBanco([FromQuery] FiltroNET filtro)
        {
            // This card takes its filter as-is. No period conversion happens here, so any date
            // handling for FiltroNET is left to the domain.
            CardNET card = new();

            // The filter and the card are both passed by ref. Whatever the filter carries, such as
            // installments, bank or paging, is interpreted by the domain.
            var response = GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioConciliacaoTesourariaBanco().Busca(ref filtro, ref card);
            if (response != System.Net.HttpStatusCode.OK) return StatusCode((int)response);
            return Ok(card);
        }

        /// <summary>
        /// [Card-Conciliação Tesouraria x Banco]-->Busca o filtro do card de conciliação de tesouraria x bancos.
        /// </summary>
        /// <returns>Código HTTP.</returns>  
        [HttpGet("conciliacaotesourariabanco/filtro")]
        [ProducesResponseType(typeof(FiltroRetornoNET), StatusCodes.Status200OK)]
        public IActionResult BuscaFiltroConciliacaoTesourariaBanco()
        {
            FiltroRetornoNET filtro = new();
            // Unlike the filter routes of the other cards, this one checks the domain's status. A
            // failure is returned as a bare status code instead of an empty filter.
            var response = GetBaseParaRotinas().GetAcessoFinanceiro().GetDominioConciliacaoTesourariaBanco().BuscaFiltro(ref filtro);
            if (response != System.Net.HttpStatusCode.OK) return StatusCode((int)response);
            return Ok(filtro);
        }

        /// <summary>
        /// [Card-Conciliação Tesouraria x Banco]-->Busca os bancos.
        /// </summary>
        /// <param name="filtroNET">Filtro para a consulta de Bancos.</param>
        /// <returns>Código HTTP.</returns>  
        [HttpGet("conciliacaotesourariabanco/bancos")]
        [ProducesResponseType(typeof(DadosConsultaContasBancarias), StatusCodes.Status200OK)]
        public IActionResult GetContasBancariasConciliacaoTesourariaBanco([FromQuery] DadosConsultaFiltro filtroNET)
        {
            DadosConsultaContasBancarias contaBancaria = new DadosConsultaContasBancarias();
            // This calls BuscaDadosConsultaBancos, not the bank-account query used by the other
            // cards, but it fills the same DadosConsultaContasBancarias type.
            GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaBancos(filtroNET, ref contaBancaria);
            return Ok(contaBancaria);
        }
        #endregion
    }
}
