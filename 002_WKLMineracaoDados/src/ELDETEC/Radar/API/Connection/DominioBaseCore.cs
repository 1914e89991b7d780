using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.Json;
using ELDETEC.Radar.API.Model;
using RestSharp;
using WKBancoDados;
using WKLMineracaoDados.Contrato;
using DadosContratoBD = WKLMineracaoDados.Contrato.DadosContrato;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Shared base types for each business area; each one keeps the routines object for its derived
    /// classes.
    /// </summary>
    public class DominioCoreBase
    {
        protected WKBaseParaRotinas _baseParaRotinas;
        public DominioCoreBase(WKBaseParaRotinas baseParaRotinas)
        {
            // Stored exactly as received, with no null check, so derived classes get whatever
            // reference was passed in.
            _baseParaRotinas = baseParaRotinas;
        }

        /// <summary>
        /// Address of the remote web services (setting URIBase), ending in '/'.
        /// </summary>
        public static string URIBase { get; set; }

        /// <summary>
        /// Sends json as the body (when there is one and the method is not GET) with the session token,
        /// and replaces it with the answer's body.
        /// </summary>
        protected HttpStatusCode CriaRequisicao(Method metodo, string url, ref string json)
        {
            var requisicao = new RestRequest(metodo);
            requisicao.AddHeader("Authorization", "Bearer " + _baseParaRotinas.GetTokenAutenticacao());
            if (metodo != Method.GET && !string.IsNullOrEmpty(json))
                requisicao.AddParameter("application/json", json, ParameterType.RequestBody);

            IRestResponse resposta = new RestClient(url).Execute(requisicao);
            json = resposta.Content;
            return resposta.StatusCode;
        }
    }

    public class DominioEmpresarialBase
    {
        protected WKBaseParaRotinas _baseParaRotinas;
        public DominioEmpresarialBase(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }
    }

    public class DominioFinanceiroBase
    {
        /// <summary>
        /// Bit of the Financeiro module (DominioDataBase.BuscaModulos).
        /// </summary>
        protected const uint ModuloFinanceiro = 2;

        protected WKBaseParaRotinas _baseParaRotinas;
        public DominioFinanceiroBase(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

        /// <summary>
        /// The finance cards answer only when the company licenses the Financeiro module.
        /// </summary>
        protected bool ModuloLiberado()
        {
            return _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().VerificaAcesso(ModuloFinanceiro, 0) == TypeLock.Nenhum;
        }

        protected List<T> Le<T>(string tabela)
        {
            return BancoDados.Le<T>(_baseParaRotinas.GetEmpresa(), tabela);
        }

        /// <summary>
        /// A period as the controller sends it (dd/MM/yy in the server's culture) or as typed; null when
        /// empty or 01/01/01, which is what the controller makes of a missing period. False when unreadable.
        /// </summary>
        protected static bool LePeriodo(string texto, out DateTime? data)
        {
            data = null;
            if (string.IsNullOrWhiteSpace(texto))
                return true;
            if (!DateTime.TryParseExact(texto, "dd/MM/yy", CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime lida)
                && !DateTime.TryParse(texto, CultureInfo.CurrentCulture, DateTimeStyles.None, out lida))
                return false;
            if (lida.Date != new DateTime(2001, 1, 1))
                data = lida.Date;
            return true;
        }

        /// <summary>
        /// A period for a filter answer, which the controller reads back in any culture.
        /// </summary>
        protected static string FormataPeriodo(DateTime? data)
        {
            return data?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        protected static string FormataData(DateTime data)
        {
            return data.ToString("dd/MM/yyyy", CultureInfo.CurrentCulture);
        }

        protected static string FormataValor(long centavos)
        {
            return (centavos / 100m).ToString("N2", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The filter the user last used on the card, or null.
        /// </summary>
        protected T LeFiltro<T>(string card) where T : class
        {
            string json = _baseParaRotinas.LeFiltro(card);
            return json == null ? null : JsonSerializer.Deserialize<T>(json, UtilJSON.GetOpcoesDeSerializacao());
        }

        protected void GravaFiltro<T>(string card, T filtro)
        {
            _baseParaRotinas.GravaFiltro(card, JsonSerializer.Serialize(filtro, UtilJSON.GetOpcoesDeSerializacao()));
        }

        /// <summary>
        /// The bank of an account: the row of table Bancos whose Classificacao is the longest one above the
        /// account's; null when none is.
        /// </summary>
        protected static DadosConsultaContasBancariasConteudo BancoDaConta(List<DadosConsultaContasBancariasConteudo> bancos, DadosConsultaContasBancariasConteudo conta)
        {
            return bancos.Where(b => !string.IsNullOrEmpty(b.Classificacao) && (conta.Classificacao ?? "").StartsWith(b.Classificacao + "."))
                .OrderByDescending(b => b.Classificacao.Length).FirstOrDefault();
        }
    }

    public class DominioConciliacaoBase
    {
        protected WKBaseParaRotinas _baseParaRotinas;
        public DominioConciliacaoBase(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }
    }

    public class DominioContabilBase
    {
        /// <summary>
        /// Bit of the Contabil module (DominioDataBase.BuscaModulos).
        /// </summary>
        protected const uint ModuloContabil = 4;

        protected WKBaseParaRotinas _baseParaRotinas;
        public DominioContabilBase(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

        /// <summary>
        /// The access data of a screen of the Contabil module.
        /// </summary>
        protected void PreencheAcessoTela(ref DadosAcessoTela dadosAcessoTela, uint id, string component)
        {
            _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().PreencheAcessoTela(ref dadosAcessoTela, id, component, TypeMenu.Radar, ModuloContabil);
        }

        /// <summary>
        /// The branches whose values count: the active ones of table Filiais (all when it is empty).
        /// </summary>
        protected static Func<uint, bool> FiliaisConsideradas(string baseDados)
        {
            List<RegistroFilial> filiais = BancoDados.Le<RegistroFilial>(baseDados, "Filiais");
            return filial => filiais.Count == 0 || filiais.Any(f => f.Id == filial && f.Ativa);
        }

        /// <summary>
        /// A period as the controllers pass it ("M/yy" in the current culture), as the first day of
        /// its month; null when empty.
        /// </summary>
        protected static DateTime? LeMes(string periodo)
        {
            return string.IsNullOrEmpty(periodo) ? null : DateTime.ParseExact(periodo, "M/yy", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The months PeriodoInicial..PeriodoFinal: a missing end is fimPadrao, a missing start the
        /// January of the end's year.
        /// </summary>
        protected static (DateTime Inicio, DateTime Fim) Intervalo(string periodoInicial, string periodoFinal, DateTime fimPadrao)
        {
            DateTime fim = LeMes(periodoFinal) ?? new DateTime(fimPadrao.Year, fimPadrao.Month, 1);
            return (LeMes(periodoInicial) ?? new DateTime(fim.Year, 1, 1), fim);
        }

        /// <summary>
        /// A compared bound that is missing is the same bound a year earlier.
        /// </summary>
        protected static (DateTime Inicio, DateTime Fim) IntervaloComparado(string periodoInicial, string periodoFinal, (DateTime Inicio, DateTime Fim) intervalo)
        {
            return (LeMes(periodoInicial) ?? intervalo.Inicio.AddYears(-1), LeMes(periodoFinal) ?? intervalo.Fim.AddYears(-1));
        }

        /// <summary>
        /// Whether a UInt16 date falls in the months inicio..fim.
        /// </summary>
        protected static bool NoIntervalo(ushort data, (DateTime Inicio, DateTime Fim) intervalo)
        {
            DateTime dia = BancoDados.UInt16ParaData(data);
            return dia >= intervalo.Inicio && dia < intervalo.Fim.AddMonths(1);
        }

        /// <summary>
        /// A month as the filters answer it, which the controllers read back in any culture.
        /// </summary>
        protected static string Data(DateTime mes)
        {
            return mes.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A value in reais or a percentage as the cards show it: 1.234,56.
        /// </summary>
        protected static string Formata(decimal valor)
        {
            return valor.ToString("N2", CultureInfo.GetCultureInfo("pt-BR"));
        }

        /// <summary>
        /// (valor - comparado) as a percentage of |comparado|; 0 when comparado is 0.
        /// </summary>
        protected static decimal Variacao(decimal valor, decimal comparado)
        {
            return comparado == 0 ? 0 : (valor - comparado) / Math.Abs(comparado) * 100;
        }
    }

    public class DominioComercialBase
    {
        protected WKBaseParaRotinas _baseParaRotinas;
        public DominioComercialBase(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

        /// <summary>
        /// Saves the card's filter (the card is the domain class) for the user.
        /// </summary>
        protected void GravaFiltro(string filtroJson)
        {
            _baseParaRotinas.GravaFiltro(GetType().Name, filtroJson);
        }
    }

    public class DominioGerenciadorBase
    {
        protected WKBaseParaRotinas _baseParaRotinas;
        public DominioGerenciadorBase(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

        /// <summary>
        /// Table Contratos: the contracts of the company.
        /// </summary>
        protected List<DadosContratoBD> LeContratos()
        {
            return BancoDados.Le<DadosContratoBD>(_baseParaRotinas.GetEmpresa(), "Contratos");
        }

        /// <summary>
        /// The clients (table Contas) by pointer.
        /// </summary>
        protected Dictionary<uint, RegistroConta> LeClientes()
        {
            return BancoDados.Le<RegistroConta>(_baseParaRotinas.GetEmpresa(), "Contas").ToDictionary(c => (uint)c.ID);
        }

        /// <summary>
        /// Saves the card's filter (the card is the domain class) for the user in its stored shape T,
        /// which keeps no paging.
        /// </summary>
        protected void GravaFiltro<T>(object filtro)
        {
            JsonSerializerOptions opcoes = UtilJSON.GetOpcoesDeSerializacao();
            T gravado = JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(filtro), opcoes);
            _baseParaRotinas.GravaFiltro(GetType().Name, JsonSerializer.Serialize(gravado, opcoes));
        }

        /// <summary>
        /// The card's saved filter, null when none.
        /// </summary>
        protected T LeFiltro<T>() where T : class
        {
            string json = _baseParaRotinas.LeFiltro(GetType().Name);
            return json == null ? null : JsonSerializer.Deserialize<T>(json, UtilJSON.GetOpcoesDeSerializacao());
        }

        /// <summary>
        /// A period bound as the controller hands it (dd/MM/yy) rewritten as yyyy-MM-dd, so that the
        /// saved filter, sent back, gives the same date whatever the culture.
        /// </summary>
        protected static string NormalizaData(string data)
        {
            return string.IsNullOrEmpty(data) ? null : DateTime.ParseExact(data, "dd/MM/yy", CultureInfo.CurrentCulture).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// The period of a card filter: the dates given (a missing one leaves that side open), else
        /// Periodo days back from today (ahead of it, when futuro), else no bound.
        /// </summary>
        protected static (uint De, uint Ate) Intervalo(uint periodo, string inicial, string final, bool futuro)
        {
            Func<string, uint> data = d => BancoDados.DataParaUInt32(DateTime.ParseExact(d, "yyyy-MM-dd", CultureInfo.InvariantCulture));
            if (!string.IsNullOrEmpty(inicial) || !string.IsNullOrEmpty(final))
                return (string.IsNullOrEmpty(inicial) ? 0 : data(inicial), string.IsNullOrEmpty(final) ? uint.MaxValue : data(final));
            if (periodo == 0)
                return (0, uint.MaxValue);
            DateTime hoje = DateTime.Today;
            return futuro ? (Hoje(), BancoDados.DataParaUInt32(hoje.AddDays(periodo))) : (BancoDados.DataParaUInt32(hoje.AddDays(-periodo)), Hoje());
        }

        protected static uint Hoje()
        {
            return BancoDados.DataParaUInt32(DateTime.Today);
        }

        protected static bool Entre(uint data, uint de, uint ate)
        {
            return data != 0 && data >= de && data <= ate;
        }

        /// <summary>
        /// Whether the contract was in force at some day of the period (not cancelled before it).
        /// </summary>
        protected static bool Vigente(DadosContratoBD contrato, uint de, uint ate)
        {
            return contrato.DataPeriodoInicial <= ate && (contrato.DataPeriodoFinal == 0 || contrato.DataPeriodoFinal >= de)
                && (contrato.DataCancelamento == 0 || contrato.DataCancelamento >= de);
        }

        /// <summary>
        /// The value of a contract: the sum of its services.
        /// </summary>
        protected static long ValorContrato(DadosContratoBD contrato)
        {
            return contrato.ListaContratoServico?.Sum(s => s.ValorTotal) ?? 0;
        }

        /// <summary>
        /// The billings a contract still owes: its unbilled instalments (with none, its next
        /// billing) and its postponements; none when it must not be billed, none after its
        /// cancellation.
        /// </summary>
        protected static IEnumerable<(uint Data, long Valor)> Faturamentos(DadosContratoBD contrato)
        {
            if (contrato.NaoDeveFaturar != 0)
                return Enumerable.Empty<(uint, long)>();
            IEnumerable<(uint Data, long Valor)> faturamentos = contrato.ListaContratoParcela?.Count > 0
                ? contrato.ListaContratoParcela.Where(p => p.Faturado == 0).Select(p => (p.DataFaturamento, p.Valor))
                : new[] { (contrato.DataProximoFaturamento, contrato.ValorProximoFaturamento) }.Where(f => f.DataProximoFaturamento != 0);
            return faturamentos.Concat((contrato.ListaContratoAdiamento ?? new List<DadosContratoAdiamento>()).Select(a => (a.Data, a.Valor)))
                .Where(f => contrato.DataCancelamento == 0 || f.Data <= contrato.DataCancelamento);
        }

        /// <summary>
        /// Centavos as reais with two decimals and a point ("1234.50").
        /// </summary>
        protected static string FormataValor(long centavos)
        {
            return (centavos / 100m).ToString("0.00", CultureInfo.InvariantCulture);
        }

        protected static string FormataData(uint data)
        {
            return data == 0 ? "" : BancoDados.UInt32ParaData(data).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Page NumPagina (from 1) of QtdItens rows (15 when none), as the lookups page.
        /// </summary>
        protected static List<T> Pagina<T>(List<T> linhas, int numPagina, int qtdItens, out DadosConsultaPaginacao paginacao)
        {
            int quantidade = qtdItens > 0 ? qtdItens : 15;
            int pagina = Math.Max(numPagina, 1);
            paginacao = new DadosConsultaPaginacao { PaginaAtual = pagina, TotalItens = linhas.Count, TotalPaginas = (linhas.Count + quantidade - 1) / quantidade };
            paginacao.TemProxima = pagina < paginacao.TotalPaginas;
            return linhas.Skip((pagina - 1) * quantidade).Take(quantidade).ToList();
        }
    }

    public class DominioComprasBase
    {
        protected WKBaseParaRotinas _baseParaRotinas;
        public DominioComprasBase(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }
    }

    /// <summary>
    /// Base for production-area classes, following the same pattern as the other area bases.
    /// </summary>
    public class DominioProducaoBase
    {
        protected WKBaseParaRotinas _baseParaRotinas;
        public DominioProducaoBase(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }
    }

    public class DominioRVIBase
    {
        protected WKBaseParaRotinas _baseParaRotinas;
        public DominioRVIBase(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }
    }

    public class DominioGEDBase
    {
        protected WKBaseParaRotinas _baseParaRotinas;
        public DominioGEDBase(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }
    }

    public class DominioFolhaBase
    {
        /// <summary>
        /// Module bit of Folha (DominioDataBase.BuscaModulos).
        /// </summary>
        public const uint ModuloFolha = 1024;

        protected WKBaseParaRotinas _baseParaRotinas;
        public DominioFolhaBase(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

        protected List<T> Le<T>(string tabela)
        {
            return BancoDados.Le<T>(_baseParaRotinas.GetEmpresa(), tabela);
        }

        /// <summary>
        /// Whether the user may see what the payroll screen (or permission) id guards.
        /// </summary>
        protected bool PodeVer(uint permissao)
        {
            return _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().VerificaAcesso(ModuloFolha, permissao) == Model.TypeLock.Nenhum;
        }

        /// <summary>
        /// The filter the user last searched this card with (the card is the domain class), or null.
        /// </summary>
        protected T LeFiltro<T>()
        {
            string json = _baseParaRotinas.LeFiltro(GetType().Name);
            return json == null ? default : JsonSerializer.Deserialize<T>(json, UtilJSON.GetOpcoesDeSerializacao());
        }

        protected void GravaFiltro<T>(T filtro)
        {
            _baseParaRotinas.GravaFiltro(GetType().Name, JsonSerializer.Serialize(filtro, UtilJSON.GetOpcoesDeSerializacao()));
        }

        /// <summary>
        /// Whether a department or cost centre passes the filter's id and code lists; with both
        /// lists empty every one passes.
        /// </summary>
        protected static bool NoLocal(ushort? id, string codigo, List<ushort> ids, List<string> codigos)
        {
            bool semIds = ids == null || ids.Count == 0;
            bool semCodigos = codigos == null || codigos.Count == 0;
            return (semIds && semCodigos) || (!semIds && id.HasValue && ids.Contains(id.Value)) || (!semCodigos && codigos.Contains(codigo));
        }
    }

    public class DominioPainelWKRadarBase
    {
        protected WKBaseParaRotinas _baseParaRotinas;
        public DominioPainelWKRadarBase(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }
    }
    /// <summary>
    /// Base for the consumption-tax area; DominioAcessoTelasTributacaoConsumo derives from it.
    /// </summary>
    public class DominioTributacaoConsumoBase
    {
        protected WKBaseParaRotinas _baseParaRotinas;
        public DominioTributacaoConsumoBase(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }
    }
}
