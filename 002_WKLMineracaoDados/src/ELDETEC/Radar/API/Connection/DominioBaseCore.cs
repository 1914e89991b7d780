using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model.GD.DocumentosDigitais;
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
        /// <summary>
        /// The GED card of the card catalogue (ConfiguracaoCard).
        /// </summary>
        protected const uint IdCardGED = 901;

        protected WKBaseParaRotinas _baseParaRotinas;
        public DominioGEDBase(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

        /// <summary>
        /// Every document of the company (table DocumentosDigitais).
        /// </summary>
        protected List<RegistroDocumentoDigital> LeDocumentos()
        {
            return BancoDados.Le<RegistroDocumentoDigital>(_baseParaRotinas.GetEmpresa(), "DocumentosDigitais");
        }

        /// <summary>
        /// A document is open to the users of its ListaUsuario, or to all when the list is empty.
        /// </summary>
        protected bool VisivelAoUsuario(RegistroDocumentoDigital documento)
        {
            return documento.ListaUsuario == null || documento.ListaUsuario.Count == 0 || documento.ListaUsuario.Contains(_baseParaRotinas.GetPonteiroUsuario());
        }

        /// <summary>
        /// The situation kept with the document, or Vencido once its validity has passed (an obsolete
        /// document stays obsolete).
        /// </summary>
        protected static Situacao SituacaoAtual(RegistroDocumentoDigital documento)
        {
            Situacao situacao = (Situacao)documento.Situacao;
            return situacao != Situacao.Obsoleto && LeData(documento.DmaValidade) < DateTime.Today ? Situacao.Vencido : situacao;
        }

        protected List<RegistroTipoDocumento> LeTiposDocumento()
        {
            return BancoDados.Le<RegistroTipoDocumento>(_baseParaRotinas.GetEmpresa(), "TiposDocumento");
        }

        /// <summary>
        /// The ids of the document types whose documents go through revision control.
        /// </summary>
        protected HashSet<uint> TiposComControleRevisao()
        {
            return LeTiposDocumento().Where(t => t.ControleRevisao).Select(t => (uint)t.ID).ToHashSet();
        }

        /// <summary>
        /// Dates are kept as dd/MM/yyyy and read as dd/MM/yyyy or yyyy-MM-dd (a time after it is
        /// ignored); null when empty or no date.
        /// </summary>
        protected static DateTime? LeData(string data)
        {
            string dia = (data ?? "").Trim();
            if (dia.Length > 10)
                dia = dia.Substring(0, 10);
            return DateTime.TryParseExact(dia, new[] { "dd/MM/yyyy", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime valor) ? valor : null;
        }

        protected static string FormataData(DateTime? data)
        {
            return data?.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }
    }

    public class DominioFolhaBase
    {
        protected WKBaseParaRotinas _baseParaRotinas;
        public DominioFolhaBase(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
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
