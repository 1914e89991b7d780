/*
 * Exposes authenticated GET endpoints under v1/cards for the services manager cards: top clients
 * by service value, contract situation, new versus cancelled contracts, average ticket, upcoming
 * readjustment and renewal, unbilled contracts, and future billing. Each card except future
 * billing has a data action and a /filtro action that returns filter contents. Data actions that
 * take a filter first rewrite its PeriodoInicial and PeriodoFinal as short day/month/year text.
 * They then pass the filter and an empty result object by ref to a domain object reached through
 * GetBaseParaRotinas and the manager accessor. A non-OK status from that call is returned bare;
 * otherwise the filled object is returned with 200.
 */
using System;
using System.Net;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using ELDETEC.Radar.API.Connection;
using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Controllers.Servicos
{
    [ApiController]
    [Route("v1/cards")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class CardsGerenciadorController : WKControllerBase
    {
        /// <summary>
        /// Retorno de dados do card top clientes de servicos de clientes com maior valor na somatoria dos serviços
        /// </summary>
        /// <param name="filtro"></param>
        [HttpGet("topclientesservicos")]
        [ProducesResponseType(typeof(DadosListaCardTopClientesServicos), 200)]
        public IActionResult GetTopClientesServicos([FromQuery] DadosCardTopClientesServicosFiltro filtro)
        {
            // The incoming text is parsed by Convert.ToDateTime under the current culture and
            // rewritten with format dd/MM/yy, which gives a two-digit day, month and year and
            // drops the century. Null or empty values are left as they are, and text that cannot
            // be parsed throws a FormatException before the domain is called.
            if (!string.IsNullOrEmpty(filtro.PeriodoInicial)) filtro.PeriodoInicial = Convert.ToDateTime(filtro.PeriodoInicial).ToString("dd/MM/yy");
            // The end of the period gets the same conversion independently, so either bound can be
            // set alone. The "/" in the format is the culture's date separator, so the output
            // separator follows the server culture.
            if (!string.IsNullOrEmpty(filtro.PeriodoFinal)) filtro.PeriodoFinal = Convert.ToDateTime(filtro.PeriodoFinal).ToString("dd/MM/yy");

            // This empty list container is filled in place by BuscaTopClienteServicos through the
            // ref argument.
            var dados = new DadosListaCardTopClientesServicos();

            // The domain receives the already reformatted filter, so it sees the dd/MM/yy text,
            // not what the caller sent.
            var retorno = GetBaseParaRotinas().GetAcessoGerenciador().GetDominioTopClientesServicos().BuscaTopClienteServicos(ref filtro, ref dados);

            if (retorno != HttpStatusCode.OK)
            {
                // On a failure status the response has no body, and the list built so far is
                // dropped.
                return StatusCode((int)retorno);
            }

            return Ok(dados);
        }

        /// <summary>
        /// Retorno do preenchimento de dados do filtro
        /// </summary>
        [HttpGet("topclientesservicos/filtro")]
        [ProducesResponseType(typeof(DadosCardTopClientesServicosFiltro), 200)]
        public IActionResult BuscaFiltroTopClientesServicos()
        {
            // The new filter object is filled by BuscaFiltro; no status is checked, so 200 is
            // returned regardless.
            var filtro = new DadosCardTopClientesServicosFiltro();

            GetBaseParaRotinas().GetAcessoGerenciador().GetDominioTopClientesServicos().BuscaFiltro(ref filtro);

            return Ok(filtro);
        }

        /// <summary>
        /// Retorno de dados do card de situacao dos contratos geral, novo, encerrado
        /// </summary>
        /// <param name="filtro"></param>
        [HttpGet("situacaocontratos")]
        [ProducesResponseType(typeof(DadosListaCardSituacaoContratos), 200)]
        public IActionResult GetSituacaoContratos([FromQuery] DadosCardSituacaoContratosFiltro filtro)
        {
            // This uses the same period normalization as the top-clients card, so an unparseable
            // period fails the request before any lookup.
            if (!string.IsNullOrEmpty(filtro.PeriodoInicial)) filtro.PeriodoInicial = Convert.ToDateTime(filtro.PeriodoInicial).ToString("dd/MM/yy");
            if (!string.IsNullOrEmpty(filtro.PeriodoFinal)) filtro.PeriodoFinal = Convert.ToDateTime(filtro.PeriodoFinal).ToString("dd/MM/yy");

            var dados = new DadosListaCardSituacaoContratos();

            // Contract situation data is loaded into dados in place, and the HttpStatusCode result
            // decides between the bare status and the list.
            var retorno = GetBaseParaRotinas().GetAcessoGerenciador().GetDominioSituacaoContratos().BuscaSituacaoContratos(ref filtro, ref dados);

            if (retorno != HttpStatusCode.OK)
            {
                return StatusCode((int)retorno);
            }

            return Ok(dados);
        }

        /// <summary>
        /// Retorno do preenchimento de dados do filtro
        /// </summary>
        [HttpGet("situacaocontratos/filtro")]
        [ProducesResponseType(typeof(DadosCardSituacaoContratosFiltro), 200)]
        public IActionResult BuscaFiltroSituacaoContratos()
        {
            var filtro = new DadosCardSituacaoContratosFiltro();

            // The filter object is returned as the domain left it, with no status check.
            GetBaseParaRotinas().GetAcessoGerenciador().GetDominioSituacaoContratos().BuscaFiltro(ref filtro);

            return Ok(filtro);
        }

        /// <summary>
        /// Retorno de dados do card de contratos novos vs cancelados
        /// </summary>
        /// <param name="filtro"></param>
        [HttpGet("novosvscancelados")]
        [ProducesResponseType(typeof(DadosListaCardNovosCancelados), 200)]
        public IActionResult GetContratosNovosCancelados([FromQuery] DadosCardContratosNovosCanceladosFiltro filtro)
        {
            // Both period bounds are converted the same way before the new-versus-cancelled
            // lookup.
            if (!string.IsNullOrEmpty(filtro.PeriodoInicial)) filtro.PeriodoInicial = Convert.ToDateTime(filtro.PeriodoInicial).ToString("dd/MM/yy");
            if (!string.IsNullOrEmpty(filtro.PeriodoFinal)) filtro.PeriodoFinal = Convert.ToDateTime(filtro.PeriodoFinal).ToString("dd/MM/yy");

            var dados = new DadosListaCardNovosCancelados();

            // Only an OK result lets the filled list reach the client; anything else is echoed as
            // a bare status.
            var retorno = GetBaseParaRotinas().GetAcessoGerenciador().GetDominioContratosNovosCancelados().BuscaContratosNovosCancelados(ref filtro, ref dados);

            if (retorno != HttpStatusCode.OK)
            {
                return StatusCode((int)retorno);
            }

            return Ok(dados);
        }

        /// <summary>
        /// Retorno do preenchimento de dados do filtro
        /// </summary>
        [HttpGet("novosvscancelados/filtro")]
        [ProducesResponseType(typeof(DadosCardContratosNovosCanceladosFiltro), 200)]
        public IActionResult BuscaFiltroContratosNovosCancelados()
        {
            var filtro = new DadosCardContratosNovosCanceladosFiltro();

            // As with the other filter actions, the result of BuscaFiltro is not examined.
            GetBaseParaRotinas().GetAcessoGerenciador().GetDominioContratosNovosCancelados().BuscaFiltro(ref filtro);

            return Ok(filtro);
        }

        /// <summary>
        /// Retorno de dados do card de ticket medio da base de dados
        /// </summary>
        /// <param name="filtro"></param>
        [HttpGet("ticketmedio")]
        [ProducesResponseType(typeof(DadosCardTicketMedio), 200)]
        public IActionResult GetTicketMedio([FromQuery] DadosCardTicketMedioFiltro filtro)
        {
            // Average ticket also normalizes both bounds, even though its result is a single card
            // rather than a list.
            if (!string.IsNullOrEmpty(filtro.PeriodoInicial)) filtro.PeriodoInicial = Convert.ToDateTime(filtro.PeriodoInicial).ToString("dd/MM/yy");
            if (!string.IsNullOrEmpty(filtro.PeriodoFinal)) filtro.PeriodoFinal = Convert.ToDateTime(filtro.PeriodoFinal).ToString("dd/MM/yy");

            var dados = new DadosCardTicketMedio();

            // BuscaTicketMedio writes into the single DadosCardTicketMedio object passed by ref.
            var retorno = GetBaseParaRotinas().GetAcessoGerenciador().GetDominioTicketMedio().BuscaTicketMedio(ref filtro, ref dados);

            if (retorno != HttpStatusCode.OK)
            {
                return StatusCode((int)retorno);
            }

            return Ok(dados);
        }

        /// <summary>
        /// Retorno do preenchimento de dados do filtro
        /// </summary>
        [HttpGet("ticketmedio/filtro")]
        [ProducesResponseType(typeof(DadosCardTicketMedioFiltro), 200)]
        public IActionResult BuscaFiltroTicketMedio()
        {
            var filtro = new DadosCardTicketMedioFiltro();

            // The ticket filter is answered with 200 whatever BuscaFiltro did.
            GetBaseParaRotinas().GetAcessoGerenciador().GetDominioTicketMedio().BuscaFiltro(ref filtro);

            return Ok(filtro);
        }

        /// <summary>
        /// Retorno de dados do card de Reajuste e Renovação Automatica
        /// </summary>
        /// <param name="filtro"></param>
        [HttpGet("contratosreajustesproximosdias")]
        [ProducesResponseType(typeof(DadosListaCardReajustarRenovar), 200)]
        public IActionResult GetReajustarRenovar([FromQuery] DadosCardReajustarRenovarFiltro filtro)
        {
            // The readjust and renew card reformats the period like the others, so its domain also
            // receives dd/MM/yy text.
            if (!string.IsNullOrEmpty(filtro.PeriodoInicial)) filtro.PeriodoInicial = Convert.ToDateTime(filtro.PeriodoInicial).ToString("dd/MM/yy");
            if (!string.IsNullOrEmpty(filtro.PeriodoFinal)) filtro.PeriodoFinal = Convert.ToDateTime(filtro.PeriodoFinal).ToString("dd/MM/yy");

            var dados = new DadosListaCardReajustarRenovar();

            // The status from BuscaCardReajustarRenovar decides whether the list or only the code
            // is returned.
            var retorno = GetBaseParaRotinas().GetAcessoGerenciador().GetDominioReajustarRenovar().BuscaCardReajustarRenovar(ref filtro, ref dados);

            if (retorno != HttpStatusCode.OK)
            {
                return StatusCode((int)retorno);
            }

            return Ok(dados);
        }

        /// <summary>
        /// Retorno do preenchimento de dados do filtro
        /// </summary>
        [HttpGet("contratosreajustesproximosdias/filtro")]
        [ProducesResponseType(typeof(DadosCardReajustarRenovarFiltro), 200)]
        public IActionResult BuscaFiltroReajustarRenovar()
        {
            var filtro = new DadosCardReajustarRenovarFiltro();

            // No status check here either, so the filled filter always goes out with 200.
            GetBaseParaRotinas().GetAcessoGerenciador().GetDominioReajustarRenovar().BuscaFiltro(ref filtro);

            return Ok(filtro);
        }

        /// <summary>
        /// Retorno de dados do card de Contratos Não Faturados
        /// </summary>
        /// <param name="filtro"></param>
        [HttpGet("contratosnaofaturados")]
        [ProducesResponseType(typeof(DadosListaCardNaoFaturados), 200)]
        public IActionResult GetNaoFaturados([FromQuery] DadosCardNaoFaturadosFiltro filtro)
        {
            // Unbilled contracts use the same conversion, so a bad period string throws here just
            // as in the other cards.
            if (!string.IsNullOrEmpty(filtro.PeriodoInicial)) filtro.PeriodoInicial = Convert.ToDateTime(filtro.PeriodoInicial).ToString("dd/MM/yy");
            if (!string.IsNullOrEmpty(filtro.PeriodoFinal)) filtro.PeriodoFinal = Convert.ToDateTime(filtro.PeriodoFinal).ToString("dd/MM/yy");

            var dados = new DadosListaCardNaoFaturados();

            // The filled list is sent only when the domain reports OK.
            var retorno = GetBaseParaRotinas().GetAcessoGerenciador().GetDominioNaoFaturados().BuscaNaoFaturados(ref filtro, ref dados);

            if (retorno != HttpStatusCode.OK)
            {
                return StatusCode((int)retorno);
            }

            return Ok(dados);
        }

        /// <summary>
        /// Retorno do preenchimento de dados do filtro
        /// </summary>
        [HttpGet("contratosnaofaturados/filtro")]
        [ProducesResponseType(typeof(DadosCardNaoFaturadosFiltro), 200)]
        public IActionResult BuscaFiltroNaoFaturados()
        {
            var filtro = new DadosCardNaoFaturadosFiltro();

            // The filter for unbilled contracts is returned as filled, without checking for
            // failure.
            GetBaseParaRotinas().GetAcessoGerenciador().GetDominioNaoFaturados().BuscaFiltro(ref filtro);

            return Ok(filtro);
        }

        /// <summary>
        /// Retorno de dados do card de Faturamentos Futuros sintetico
        /// </summary>
        [HttpGet("faturamentosfuturos")]
        [ProducesResponseType(typeof(DadosCardFaturamentosFuturos), 200)]
        public IActionResult GetFaturamentosFuturos()
        {
            // Future billing takes no query filter, so there is no period to convert, and the
            // card's contents come only from the domain.
            var card = new DadosCardFaturamentosFuturos();

            // A non-OK result ends with the bare status; otherwise the card is returned.
            var retorno = GetBaseParaRotinas().GetAcessoGerenciador().GetDominioFaturamentosFuturos().BuscaFaturamentosFuturos(ref card);

            if (retorno != HttpStatusCode.OK)
            {
                return StatusCode((int)retorno);
            }

            return Ok(card);
        }

        /// <summary>
        /// Retorno de dados do card de Faturamentos Futuros detalhado
        /// </summary>
        [HttpGet("faturamentosfuturos/detalhado")]
        [ProducesResponseType(typeof(DadosCardFaturamentosFuturos_Detalhado), 200)]
        public IActionResult GetFaturamentosFuturos_Detalhado()
        {
            // The detailed view fills a list container passed by ref, and failures return only the
            // status code.
            var dados = new DadosListaCardFaturamentosFuturos_Detalhado();

            var retorno = GetBaseParaRotinas().GetAcessoGerenciador().GetDominioFaturamentosFuturos_Detalhado().BuscaFaturamentosFuturos_Detalhado(ref dados);

            if (retorno != HttpStatusCode.OK)
            {
                return StatusCode((int)retorno);
            }

            return Ok(dados);
        }
    }
}
