using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.Json;
using ELDETEC.Radar.API.Model;
using RestSharp;
using WKBancoDados;
using WKLMineracaoDados;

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

        /// <summary>
        /// Saves the card's filter (the card is the domain class) for the user.
        /// </summary>
        protected void GravaFiltro(string filtroJson)
        {
            _baseParaRotinas.GravaFiltro(GetType().Name, filtroJson);
        }

        /// <summary>
        /// The filter the user saved for the card; default when none was saved.
        /// </summary>
        protected T LeFiltro<T>()
        {
            string json = _baseParaRotinas.LeFiltro(GetType().Name);
            return json == null ? default : JsonSerializer.Deserialize<T>(json, UtilJSON.GetOpcoesDeSerializacao());
        }

        protected List<T> Le<T>(string tabela)
        {
            return BancoDados.Le<T>(_baseParaRotinas.GetEmpresa(), tabela);
        }

        /// <summary>
        /// A date of the production records (yyyyMMdd, or yyyyMMddHHmmss in the DataHora fields);
        /// null for 0.
        /// </summary>
        protected static DateTime? Data(long valor)
        {
            if (valor <= 0)
                return null;
            if (valor <= 99991231)
                return BancoDados.UInt32ParaData((uint)valor);
            return BancoDados.UInt32ParaData((uint)(valor / 1000000)).AddHours(valor / 10000 % 100).AddMinutes(valor / 100 % 100).AddSeconds(valor % 100);
        }

        /// <summary>
        /// A date typed in a filter (dd/MM/yyyy or yyyy-MM-dd); null when empty or not a date.
        /// </summary>
        protected static DateTime? DataFiltro(string texto)
        {
            return DateTime.TryParseExact((texto ?? "").Trim(), new[] { "dd/MM/yyyy", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss" }, CultureInfo.InvariantCulture,
                DateTimeStyles.None, out DateTime data) ? data.Date : null;
        }

        protected static string FormataData(DateTime? data, string formato = "dd/MM/yyyy")
        {
            return data?.ToString(formato, CultureInfo.InvariantCulture) ?? "";
        }

        /// <summary>
        /// Quantities of the production records are in hundredths.
        /// </summary>
        protected static string FormataQuantidade(decimal centesimos)
        {
            return (centesimos / 100m).ToString("N2", CultureInfo.GetCultureInfo("pt-BR"));
        }

        /// <summary>
        /// The product filter: no product chosen, the product (a class: every product under its
        /// classification) and the grid items chosen.
        /// </summary>
        protected static bool DoProduto(DadosPosicaoProdutoServico posicao, uint produto, uint grade1, uint grade2, uint grade3, List<RegistroProduto> produtos)
        {
            if (produto == 0)
                return true;
            if (posicao == null)
                return false;
            RegistroProduto escolhido = produtos.FirstOrDefault(p => p.ID == produto);
            bool doProduto = escolhido?.Cadastro == TipoCadastroProdutoServico.Titulo
                ? produtos.Any(p => p.ID == posicao.Ponteiro && (p.Classificacao ?? "").StartsWith(escolhido.Classificacao ?? ""))
                : posicao.Ponteiro == produto;
            return doProduto && (grade1 == 0 || posicao.PonteiroItemGrade1 == grade1) && (grade2 == 0 || posicao.PonteiroItemGrade2 == grade2)
                && (grade3 == 0 || posicao.PonteiroItemGrade3 == grade3);
        }

        /// <summary>
        /// The code of each id chosen in a filter (null when its row is gone).
        /// </summary>
        protected List<string> Codigos<T>(string tabela, Func<T, int> id, Func<T, string> codigo, List<uint> ids)
        {
            List<T> linhas = Le<T>(tabela);
            return (ids ?? new List<uint>()).Select(i => linhas.Where(l => id(l) == i).Select(codigo).FirstOrDefault()).ToList();
        }

        /// <summary>
        /// The codes of a product and its grid items (tables Produtos and ItensGrade).
        /// </summary>
        protected DadosCodigoProduto CodigoProduto(uint produto, uint grade1, uint grade2, uint grade3)
        {
            List<RegistroItemGrade> itens = Le<RegistroItemGrade>("ItensGrade");
            string item(uint id) => id == 0 ? null : itens.FirstOrDefault(i => i.ID == id)?.Codigo;
            return new DadosCodigoProduto
            {
                Codigo = produto == 0 ? null : Le<RegistroProduto>("Produtos").FirstOrDefault(p => p.ID == produto)?.Codigo,
                CodigoItemGrade1 = item(grade1),
                CodigoItemGrade2 = item(grade2),
                CodigoItemGrade3 = item(grade3)
            };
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
