/*
 * Serves authenticated HTTP GET endpoints under v1/cards that feed the payroll dashboard cards and
 * their filter and screen-access lookups. Every action follows the same path: it creates an empty
 * result object, walks GetBaseParaRotinas() to an access object (GetAcessoFolha, or GetAcessoCore
 * for the due-date consultation routes) and then a domain object, and hands the result to a domain
 * method by ref so that method fills it. Card lookups also return an HttpStatusCode. A non-OK code
 * becomes the response status with no body, while OK leads to a grouping or conversion step on the
 * filled card. Filter and screen-access routes check no status and answer 200 with whatever the
 * domain wrote.
 */
using System.Collections.Generic;
using System.Net;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using ELDETEC.Radar.API.Model;
using FP = ELDETEC.Radar.API.Model.FP;

namespace ELDETEC.Radar.API.Controllers.Folha
{
    /// <summary>
    /// Controlador para os cards do folha.
    /// </summary>
    [ApiController]
    [Route("v1/cards")]
    [EnableCors("CORSPolicy")]
    [Authorize]
    public class CardsFolhaController : WKControllerBase
    {
        #region Configurações

        #region Dado de acesso para a tela de cofigurações de férias
        /// <summary>
        /// Answers 200 with the DadosAcessoTela as the domain left it; nothing is checked, so the
        /// reply is 200 unless the domain method throws. The other configuration routes below
        /// repeat this shape with another domain method and route segment, for example GET
        /// v1/cards/folha/config/esocial.
        /// </summary>
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        [HttpGet("folha/config/ferias")]
        public IActionResult GetDadosAcessoConfiguracoesFerias()
        {
            DadosAcessoTela dadosAcessoTela = new DadosAcessoTela();

            // The object goes by ref, so the domain method can fill it or assign a new instance;
            // the response uses whatever the variable holds after the call.
            this.GetBaseParaRotinas().GetAcessoFolha().GetDominioAcessoTelasFolha().BuscaInformacoesAcessoTelaFerias(ref dadosAcessoTela);

            return Ok(dadosAcessoTela);
        }
        #endregion

        #region Dado de acesso para a tela de cofigurações do eSocial
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        [HttpGet("folha/config/esocial")]
        public IActionResult GetDadosAcessoConfiguracoesEsocial()
        {
            DadosAcessoTela dadosAcessoTela = new DadosAcessoTela();

            this.GetBaseParaRotinas().GetAcessoFolha().GetDominioAcessoTelasFolha().BuscaInformacoesAcessoTelaEsocial(ref dadosAcessoTela);

            return Ok(dadosAcessoTela);
        }
        #endregion

        #region Dado de acesso para a tela de cofigurações de afastamento
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        [HttpGet("folha/config/afastamento")]
        public IActionResult GetDadosAcessoConfiguracoesAfastamento()
        {
            DadosAcessoTela dadosAcessoTela = new DadosAcessoTela();

            this.GetBaseParaRotinas().GetAcessoFolha().GetDominioAcessoTelasFolha().BuscaInformacoesAcessoTelaAfastamento(ref dadosAcessoTela);

            return Ok(dadosAcessoTela);
        }
        #endregion

        #region Dado de acesso para a tela de cofigurações de ASO
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        [HttpGet("folha/config/aso")]
        public IActionResult GetDadosAcessoConfiguracoesASO()
        {
            DadosAcessoTela dadosAcessoTela = new DadosAcessoTela();

            this.GetBaseParaRotinas().GetAcessoFolha().GetDominioAcessoTelasFolha().BuscaInformacoesAcessoTelaASO(ref dadosAcessoTela);

            return Ok(dadosAcessoTela);
        }
        #endregion

        #region Dado de acesso para a tela de cofigurações de contrato de trabalho
        /// <summary>
        /// The route segment is hyphenated, as are aviso-previo and sindicatos-empregados below, so
        /// clients must send these exact paths.
        /// </summary>
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        [HttpGet("folha/config/contrato-trabalho")]
        public IActionResult GetDadosAcessoConfiguracoesContratoTrabalho()
        {
            DadosAcessoTela dadosAcessoTela = new DadosAcessoTela();

            this.GetBaseParaRotinas().GetAcessoFolha().GetDominioAcessoTelasFolha().BuscaInformacoesAcessoTelaContratoTrabalho(ref dadosAcessoTela);

            return Ok(dadosAcessoTela);
        }
        #endregion

        #region Dado de acesso para a tela de cofigurações de rescisão
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        [HttpGet("folha/config/rescisao")]
        public IActionResult GetDadosAcessoConfiguracoesRescisao()
        {
            DadosAcessoTela dadosAcessoTela = new DadosAcessoTela();

            this.GetBaseParaRotinas().GetAcessoFolha().GetDominioAcessoTelasFolha().BuscaInformacoesAcessoTelaRescisao(ref dadosAcessoTela);

            return Ok(dadosAcessoTela);
        }
        #endregion

        #region Dado de acesso para a tela de cofigurações de aviso prévio
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        [HttpGet("folha/config/aviso-previo")]
        public IActionResult GetDadosAcessoConfiguracoesAvisoPrevio()
        {
            DadosAcessoTela dadosAcessoTela = new DadosAcessoTela();

            this.GetBaseParaRotinas().GetAcessoFolha().GetDominioAcessoTelasFolha().BuscaInformacoesAcessoTelaAvisoPrevio(ref dadosAcessoTela);

            return Ok(dadosAcessoTela);
        }
        #endregion

        #region Dado de acesso para a tela de cofigurações de estabilidades
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        [HttpGet("folha/config/estabilidades")]
        public IActionResult GetDadosAcessoConfiguracoesEstabilidades()
        {
            DadosAcessoTela dadosAcessoTela = new DadosAcessoTela();

            this.GetBaseParaRotinas().GetAcessoFolha().GetDominioAcessoTelasFolha().BuscaInformacoesAcessoTelaEstabilidades(ref dadosAcessoTela);

            return Ok(dadosAcessoTela);
        }
        #endregion

        #region Dado de acesso para a tela de cofigurações de dependentes
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        [HttpGet("folha/config/dependentes")]
        public IActionResult GetDadosAcessoConfiguracoesDependentes()
        {
            DadosAcessoTela dadosAcessoTela = new DadosAcessoTela();

            this.GetBaseParaRotinas().GetAcessoFolha().GetDominioAcessoTelasFolha().BuscaInformacoesAcessoTelaDependentes(ref dadosAcessoTela);

            return Ok(dadosAcessoTela);
        }
        #endregion

        #region Dado de acesso para a tela de cofigurações de sindicatos de empregados
        /// <summary>
        /// This is the last of the screen-access routes; like the others it ignores any outcome and
        /// always wraps the filled object in Ok.
        /// </summary>
        [ProducesResponseType(typeof(DadosAcessoTela), 200)]
        [HttpGet("folha/config/sindicatos-empregados")]
        public IActionResult GetDadosAcessoConfiguracoesSindicatosEmpregados()
        {
            DadosAcessoTela dadosAcessoTela = new DadosAcessoTela();

            this.GetBaseParaRotinas().GetAcessoFolha().GetDominioAcessoTelasFolha().BuscaInformacoesAcessoTelaSindicatosEmpregados(ref dadosAcessoTela);

            return Ok(dadosAcessoTela);
        }
        #endregion

        #endregion

        #region Férias

        #region Busca férias
        /// <summary>
        /// GET v1/cards/folha/ferias binds FiltroFerias from the query string; the domain returns a
        /// status and fills the card.
        /// </summary>
        [ProducesResponseType(typeof(FP.Ferias.FeriasCard), 200)]
        [HttpGet("folha/ferias")]
        public IActionResult GetFerias([FromQuery] FP.Ferias.FiltroFerias filtroNET)
        {
            FP.Ferias.FeriasCard feriasCard = new();

            // The filter also goes by ref, so the domain can change it; TipoLocalTrabalho is read
            // only after this call, so grouping follows the filter as the domain left it.
            HttpStatusCode status = GetBaseParaRotinas().GetAcessoFolha().GetDominioFerias().BuscaFerias(ref filtroNET, ref feriasCard);

            // A non-OK status is returned bare and skips grouping entirely.
            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);
            else
            {
                //Pra trazer agrupado na tela de empregados
                bool porEmpregados = (filtroNET.TipoLocalTrabalho == FP.Ferias.FiltroTipoLocalTrabalhoCard.Empregados ||
                    filtroNET.TipoLocalTrabalho == FP.Ferias.FiltroTipoLocalTrabalhoCard.Indeterminado);

                // porEmpregados is true only for Empregados or Indeterminado, and false for any
                // other TipoLocalTrabalho. AgruparEmpregados receives the card itself and returns
                // a card that replaces the local, so the body is that returned card.
                feriasCard = feriasCard.AgruparEmpregados(feriasCard, porEmpregados);

                return Ok(feriasCard);
            }
        }
        #endregion

        #region Busca filtro para a tela de férias
        /// <summary>
        /// The full path is v1/cards/ferias/filtro, without the folha/ segment the card route uses;
        /// the options are returned with no status check.
        /// </summary>
        [ProducesResponseType(typeof(FP.Ferias.FiltroRetornoFerias), 200)]
        [HttpGet("ferias/filtro")]
        public IActionResult GetFiltroFerias()
        {
            FP.Ferias.FiltroRetornoFerias filtroRetorno = new();

            GetBaseParaRotinas().GetAcessoFolha().GetDominioFerias().BuscaFiltro(ref filtroRetorno);

            return Ok(filtroRetorno);
        }
        #endregion

        #endregion

        #region eSocial

        #region Busca eSocial
        /// <summary>
        /// Takes no filter; the domain fills the summary eSocial card, and its status decides
        /// between that card and a bare status code.
        /// </summary>
        [ProducesResponseType(typeof(FP.Esocial.EsocialCard), 200)]
        [HttpGet("folha/eSocial")]
        public IActionResult GetESocial()
        {
            FP.Esocial.EsocialCard esocialCard = new();

            HttpStatusCode status = GetBaseParaRotinas().GetAcessoFolha().GetDominioEsocial().BuscaEsocial(ref esocialCard);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);
            else
                return Ok(esocialCard);
        }
        #endregion

        #region Busca eSocial detalhado
        /// <summary>
        /// The body is the output of AgruparPorEventoEPrazo, not the EsocialCardDetalhado the
        /// domain fills.
        /// </summary>
        [ProducesResponseType(typeof(List<FP.Esocial.EventosAgrupados>), 200)]
        [HttpGet("folha/eSocial/detalhado")]
        public IActionResult GetESocialDetalhado([FromQuery] FP.Esocial.FiltroEsocial filtroNET)
        {
            FP.Esocial.EsocialCardDetalhado esocialCardDetalhado = new();

            HttpStatusCode status = GetBaseParaRotinas().GetAcessoFolha().GetDominioEsocial().BuscaEsocialDetalhado(ref filtroNET, ref esocialCardDetalhado);
            // Grouping runs before the status check, on whatever the lookup left in the card; for
            // a non-OK status its result is dropped and only the code is returned.
            var ret = esocialCardDetalhado.AgruparPorEventoEPrazo();

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);
            else
                return Ok(ret);
        }
        #endregion

        #endregion

        #region Avisos e vencimentos

        #region Busca avisos e vencimentos
        /// <summary>
        /// The body is the grouped output of AgruparPorDataETipo, declared only as
        /// IEnumerable&lt;object&gt;; the card itself is never sent.
        /// </summary>
        [ProducesResponseType(typeof(IEnumerable<object>), 200)]
        [HttpGet("folha/avisosvencimentos")]
        public IActionResult GetAvisosVencimentos([FromQuery] FP.AvisosVencimentos.FiltroAvisosVencimentos filtroNET)
        {
            FP.AvisosVencimentos.AvisosVencimentosCard avisosVencimentosCard = new();

            HttpStatusCode status = GetBaseParaRotinas().GetAcessoFolha().GetDominioAvisosVencimentos().BuscaAvisosVencimentos(ref filtroNET, ref avisosVencimentosCard);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);
            else
            {
                // Grouping by date and type runs only after an OK status.
                var ret = avisosVencimentosCard.AgruparPorDataETipo();
                return Ok(ret);
            }
        }
        #endregion

        #region Busca filtro para a tela de avisos e vencimentos
        /// <summary>
        /// Options for the notices and due-dates filter screen, returned with no status check.
        /// </summary>
        [ProducesResponseType(typeof(FP.AvisosVencimentos.FiltroRetornoAvisosVencimentos), 200)]
        [HttpGet("folha/avisosvencimentos/filtro")]
        public IActionResult GetFiltroAvisosVencimentos()
        {
            FP.AvisosVencimentos.FiltroRetornoAvisosVencimentos filtroRetorno = new();

            GetBaseParaRotinas().GetAcessoFolha().GetDominioAvisosVencimentos().BuscaFiltro(ref filtroRetorno);

            return Ok(filtroRetorno);
        }
        #endregion

        #endregion

        #region Custo da Folha

        #region Busca Custo da Folha
        /// <summary>
        /// As with the notices card, the body is a grouped projection declared as
        /// IEnumerable&lt;object&gt;, not the CustoFolhaCard.
        /// </summary>
        [ProducesResponseType(typeof(IEnumerable<object>), 200)]
        [HttpGet("folha/custofolha")]
        public IActionResult GetCustoFolha([FromQuery] FP.CustoFolha.FiltroCustoFolha filtroNET)
        {
            FP.CustoFolha.CustoFolhaCard custoFolhaCard = new();

            var status = GetBaseParaRotinas().GetAcessoFolha().GetDominioCustoFolha().BuscaCustoFolha(ref filtroNET, ref custoFolhaCard);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);
            else
            {
                // Unlike the other grouped cards, grouping by work location also takes the filter,
                // read after the by-ref domain call may have changed it.
                var ret = custoFolhaCard.AgruparPorLocalTrabalho(filtroNET);
                return Ok(ret);
            }
        }
        #endregion

        #region Busca Filtro para tela de Custo da Folha
        /// <summary>
        /// Options for the payroll cost filter screen; the domain fills them and no status is
        /// checked.
        /// </summary>
        [ProducesResponseType(typeof(FP.CustoFolha.FiltroRetornoCustoFolha), 200)]
        [HttpGet("folha/custofolha/filtro")]
        public IActionResult GetFiltroCustoFolha()
        {
            FP.CustoFolha.FiltroRetornoCustoFolha filtroRetorno = new();

            GetBaseParaRotinas().GetAcessoFolha().GetDominioCustoFolha().BuscaFiltro(ref filtroRetorno);

            return Ok(filtroRetorno);
        }
        #endregion

        #region Busca custo mensal dos grupos
        /// <summary>
        /// Returns each group's monthly cost as a list the domain fills through ref, with the usual
        /// status pass-through.
        /// </summary>
        [ProducesResponseType(typeof(IEnumerable<FP.GrupoCustoFolha.GrupoCustoMensalCard>), 200)]
        [HttpGet("folha/custofolha/grupos")]
        public IActionResult GetGrupos()
        {
            var custoFolhaCard = new FP.CustoFolha.CustoFolhaCard();

            var grupos = new List<FP.GrupoCustoFolha.GrupoCustoMensalCard>();
            // custoFolhaCard is a fresh card passed without ref; the controller neither reads it
            // after the call nor returns it.
            var status = GetBaseParaRotinas().GetAcessoFolha().GetDominioCustoFolha().BuscaGrupos(custoFolhaCard, ref grupos);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);
            else
                return Ok(grupos);
        }
        #endregion

        #endregion

        #region Considerar Vencimentos

        #region Busca considerar vencimentos
        /// <summary>
        /// The full path is v1/cards/considerarvencimentos, outside folha/, and the lookup goes
        /// through GetAcessoCore instead of the payroll access object.
        /// </summary>
        [ProducesResponseType(typeof(DadosConsultaConsiderarVencimentos), 200)]
        [HttpGet("considerarvencimentos")]
        public IActionResult GetConsiderarVencimentos([FromQuery] DadosConsultaFiltro filtroConsulta)
        {
            DadosConsultaConsiderarVencimentos dadosConsultaConsiderarVencimentos = new DadosConsultaConsiderarVencimentos();

            // The filter is passed by value while the result goes by ref; no status comes back, so
            // the reply is 200 with the filled result.
            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().BuscaDadosConsultaConsiderarVencimentos(filtroConsulta, ref dadosConsultaConsiderarVencimentos);

            return Ok(dadosConsultaConsiderarVencimentos);
        }
        #endregion

        #region Busca se existe

        /// <summary>
        /// The name to check comes from the nome query parameter; the filled
        /// DadosConsultaConsiderarVencimentosConteudo is returned with 200, as no outcome is
        /// inspected here.
        /// </summary>
        [ProducesResponseType(typeof(DadosConsultaConsiderarVencimentosConteudo), 200)]
        [HttpGet("considerarvencimentos/existe")]
        public IActionResult GetExisteConsiderarVencimentos([FromQuery] string nome)
        {
            DadosConsultaConsiderarVencimentosConteudo auxiliarConsultaVencimentos = new DadosConsultaConsiderarVencimentosConteudo();

            this.GetBaseParaRotinas().GetAcessoCore().GetDominioConsultas().ExisteConsiderarVencimentos(nome, ref auxiliarConsultaVencimentos);

            return Ok(auxiliarConsultaVencimentos);
        }
        #endregion

        #endregion

        #region Organograma

        #region Busca organograma
        /// <summary>
        /// After an OK status, ConverterParaRetorno turns the filled Organograma into the response
        /// body; the Organograma itself is not sent.
        /// </summary>
        [ProducesResponseType(typeof(FP.Organograma.OrganogramaRetorno), 200)]
        [HttpGet("folha/organograma")]
        public IActionResult GetOrganograma([FromQuery] FP.Organograma.FiltroOrganograma filtroNET)
        {
            FP.Organograma.Organograma organograma = new();

            HttpStatusCode status = GetBaseParaRotinas().GetAcessoFolha().GetDominioOrganograma().BuscaOrganograma(ref filtroNET, ref organograma);

            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);
            else
                return Ok(organograma.ConverterParaRetorno());
        }
        #endregion

        #region Busca filtro para a tela do organograma
        /// <summary>
        /// Options for the organisation chart filter screen, filled by the domain and returned with
        /// no status check.
        /// </summary>
        [ProducesResponseType(typeof(FP.Organograma.FiltroRetornoOrganograma), 200)]
        [HttpGet("folha/organograma/filtro")]
        public IActionResult GetFiltroOrganograma()
        {
            FP.Organograma.FiltroRetornoOrganograma filtroRetorno = new();

            GetBaseParaRotinas().GetAcessoFolha().GetDominioOrganograma().BuscaFiltro(ref filtroRetorno);

            return Ok(filtroRetorno);
        }
        #endregion

        #region Busca tipo permissao do organograma
        /// <summary>
        /// This is the only route here whose domain method returns its value directly instead of
        /// filling a ref argument; the value goes out with no status check.
        /// </summary>
        [ProducesResponseType(typeof(FP.Organograma.TipoPermissaoOrganograma), 200)]
        [HttpGet("folha/organograma/tipoPermissao")]
        public IActionResult GetTipoPermissaoOrganograma()
        {
            var retorno = GetBaseParaRotinas().GetAcessoFolha().GetDominioOrganograma().BuscaTipoPermissao();

            return Ok(retorno);
        }
        #endregion

        #endregion

        #region Indicadores Colaboradores

        #region Busca Indicadores Colaboradores
        /// <summary>
        /// An OK lookup is not enough for a 200: the overview must still hold data after its
        /// indicators are generated.
        /// </summary>
        [ProducesResponseType(typeof(FP.IndicadorColaboradores.IndicadorColaboradoresVisaoGeral), 200)]
        [HttpGet("folha/indicadorColaboradores")]
        public IActionResult GetIndicadorColaboradores([FromQuery] FP.IndicadorColaboradores.FiltroIndicadorColaboradores filtroNET)
        {
            FP.IndicadorColaboradores.IndicadorColaboradoresVisaoGeral visaoGeral = new FP.IndicadorColaboradores.IndicadorColaboradoresVisaoGeral();

            HttpStatusCode status = GetBaseParaRotinas().GetAcessoFolha().GetDominioIndicadorColaboradores().BuscaIndicadorColaboradores(ref filtroNET, ref visaoGeral);

            if (status != HttpStatusCode.OK)
            {
                return StatusCode((int)status);
            }
            else
            {
                // GerarIndicadoresPorFiltro must run before TemDados, so the emptiness check sees
                // the indicators built for the requested TipoLocalTrabalho.
                visaoGeral.GerarIndicadoresPorFiltro(filtroNET.TipoLocalTrabalho);
                // When nothing is left, the reply is 304 Not Modified with no body rather than an
                // empty 200, so clients must read 304 as no data.
                if (!visaoGeral.TemDados()) return StatusCode(StatusCodes.Status304NotModified);
            }

            return Ok(visaoGeral);
        }
        #endregion

        #region Busca Indicadores Colaboradores Detalhado
        /// <summary>
        /// Status and emptiness are handled as in the summary route, but with no generation step:
        /// TemDados checks the object exactly as the domain left it.
        /// </summary>
        [ProducesResponseType(typeof(FP.IndicadorColaboradores.DadosCardFP_IndicadorColaboradoresDetalhado), 200)]
        [HttpGet("folha/indicadorColaboradoresDetalhado")]
        public IActionResult GetIndicadorColaboradoresDetalhado([FromQuery] FP.IndicadorColaboradores.FiltroIndicadorColaboradores filtroNET)
        {
            FP.IndicadorColaboradores.DadosCardFP_IndicadorColaboradoresDetalhado visaoGeralDetalhado = new FP.IndicadorColaboradores.DadosCardFP_IndicadorColaboradoresDetalhado();

            HttpStatusCode status = GetBaseParaRotinas().GetAcessoFolha().GetDominioIndicadorColaboradores().BuscaIndicadorColaboradoresDetalhado(ref filtroNET, ref visaoGeralDetalhado);

            // The else without braces holds only the emptiness check, so Ok is reached only for an
            // OK status with data; an empty result answers 304.
            if (status != HttpStatusCode.OK)
                return StatusCode((int)status);                
            else
                if (!visaoGeralDetalhado.TemDados()) return StatusCode(StatusCodes.Status304NotModified);

            return Ok(visaoGeralDetalhado);
        }
        #endregion

        #region Busca filtro para a tela de Indicadores Colaboradores
        /// <summary>
        /// Options for the collaborator indicators filter screen; the domain fills them and no
        /// status is checked.
        /// </summary>
        [ProducesResponseType(typeof(FP.IndicadorColaboradores.FiltroRetornoIndicadorColaboradores), 200)]
        [HttpGet("folha/indicadorColaboradores/filtro")]
        public IActionResult GetFiltroIndicadorColaboradores()
        {
            FP.IndicadorColaboradores.FiltroRetornoIndicadorColaboradores filtroRetorno = new();

            GetBaseParaRotinas().GetAcessoFolha().GetDominioIndicadorColaboradores().BuscaFiltro(ref filtroRetorno);

            return Ok(filtroRetorno);
        }
        #endregion

        #endregion
    }
}
