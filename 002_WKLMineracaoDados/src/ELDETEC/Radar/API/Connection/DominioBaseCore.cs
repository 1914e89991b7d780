using System.Collections.Generic;
using System.Net;
using System.Text.Json;
using RestSharp;
using WKBancoDados;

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
        protected WKBaseParaRotinas _baseParaRotinas;
        public DominioFinanceiroBase(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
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
        protected WKBaseParaRotinas _baseParaRotinas;
        public DominioContabilBase(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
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
