using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.Json;
using ELDETEC.Radar.API.Model;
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
        /// <summary>
        /// Bit of the Compras module (DominioDataBase.BuscaModulos).
        /// </summary>
        protected const uint ModuloCompras = 32;

        protected WKBaseParaRotinas _baseParaRotinas;
        public DominioComprasBase(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

        protected List<T> Le<T>(string tabela)
        {
            return BancoDados.Le<T>(_baseParaRotinas.GetEmpresa(), tabela);
        }

        /// <summary>
        /// The filter the user last used on the card (the card is the domain class), or null.
        /// </summary>
        protected T LeFiltro<T>() where T : class
        {
            string json = _baseParaRotinas.LeFiltro(GetType().Name);
            return json == null ? null : JsonSerializer.Deserialize<T>(json, UtilJSON.GetOpcoesDeSerializacao());
        }

        protected void GravaFiltro<T>(T filtro)
        {
            _baseParaRotinas.GravaFiltro(GetType().Name, JsonSerializer.Serialize(filtro, UtilJSON.GetOpcoesDeSerializacao()));
        }

        protected static WKLMineracaoDados.DadosPosicaoProdutoServico Posicao(DadosProduto produto)
        {
            return new WKLMineracaoDados.DadosPosicaoProdutoServico
            {
                Ponteiro = produto?.PonteiroProduto ?? 0,
                PonteiroItemGrade1 = produto?.PonteiroItemGrade1 ?? 0,
                PonteiroItemGrade2 = produto?.PonteiroItemGrade2 ?? 0,
                PonteiroItemGrade3 = produto?.PonteiroItemGrade3 ?? 0,
                TipoAnalitico = produto?.Tipo == TipoCadastroProdutoServico.Analitico
            };
        }

        protected static List<WKLMineracaoDados.DadosPosicaoProdutoServico> Posicoes(List<DadosServico> servicos)
        {
            return (servicos ?? new List<DadosServico>()).Select(s => new WKLMineracaoDados.DadosPosicaoProdutoServico
            {
                Ponteiro = s.Ponteiro,
                TipoAnalitico = s.Tipo == TipoCadastroProdutoServico.Analitico
            }).ToList();
        }

        protected static DadosProduto Produto(WKLMineracaoDados.DadosPosicaoProdutoServico posicao)
        {
            return new DadosProduto
            {
                PonteiroProduto = posicao?.Ponteiro ?? 0,
                PonteiroItemGrade1 = posicao?.PonteiroItemGrade1 ?? 0,
                PonteiroItemGrade2 = posicao?.PonteiroItemGrade2 ?? 0,
                PonteiroItemGrade3 = posicao?.PonteiroItemGrade3 ?? 0,
                Tipo = posicao == null || posicao.Ponteiro == 0 ? TipoCadastroProdutoServico.Invalido
                    : posicao.TipoAnalitico ? TipoCadastroProdutoServico.Analitico : TipoCadastroProdutoServico.Titulo
            };
        }

        protected static List<DadosServico> Servicos(List<WKLMineracaoDados.DadosPosicaoProdutoServico> posicoes)
        {
            return (posicoes ?? new List<WKLMineracaoDados.DadosPosicaoProdutoServico>())
                .Select(p => new DadosServico { Ponteiro = p.Ponteiro, Tipo = Produto(p).Tipo }).ToList();
        }

        protected static WKLMineracaoDados.DadosConta Conta(DadosConta conta)
        {
            return new WKLMineracaoDados.DadosConta { PonteiroConta = conta?.PonteiroConta ?? 0, TipoAnalitico = conta?.Tipo == TipoCadastroConta.Analitico };
        }

        protected static DadosConta Conta(WKLMineracaoDados.DadosConta conta)
        {
            return new DadosConta
            {
                PonteiroConta = conta?.PonteiroConta ?? 0,
                Tipo = conta == null || conta.PonteiroConta == 0 ? TipoCadastroConta.Invalido
                    : conta.TipoAnalitico ? TipoCadastroConta.Analitico : TipoCadastroConta.Titulo
            };
        }

        /// <summary>
        /// Whether a product, service or account is the one of the filter or, the filter being a class
        /// (title), falls under its classification.
        /// </summary>
        protected static bool NaClasse(uint filtro, uint ponteiro, Dictionary<uint, string> classificacoes)
        {
            return ponteiro == filtro || (classificacoes.TryGetValue(filtro, out string classe) && classe != ""
                && classificacoes.TryGetValue(ponteiro, out string classificacao) && classificacao.StartsWith(classe + "."));
        }

        /// <summary>
        /// Whether an item is the product or service of the filter: an analytic one with the same grid
        /// items (those the filter gives), a class by NaClasse.
        /// </summary>
        protected static bool NoFiltro(WKLMineracaoDados.DadosPosicaoProdutoServico filtro, WKLMineracaoDados.DadosPosicaoProdutoServico item, Dictionary<uint, string> classificacoes)
        {
            if (item == null)
                return false;
            if (!filtro.TipoAnalitico)
                return NaClasse(filtro.Ponteiro, item.Ponteiro, classificacoes);
            return item.Ponteiro == filtro.Ponteiro && (filtro.PonteiroItemGrade1 == 0 || filtro.PonteiroItemGrade1 == item.PonteiroItemGrade1)
                && (filtro.PonteiroItemGrade2 == 0 || filtro.PonteiroItemGrade2 == item.PonteiroItemGrade2)
                && (filtro.PonteiroItemGrade3 == 0 || filtro.PonteiroItemGrade3 == item.PonteiroItemGrade3);
        }

        /// <summary>
        /// Whether the account filter is empty or one of the accounts is in it (by NaClasse).
        /// </summary>
        protected static bool NoFiltro(WKLMineracaoDados.DadosConta filtro, IEnumerable<uint> contas, Dictionary<uint, string> classificacoes)
        {
            return filtro == null || !filtro.TemDados()
                || contas.Any(c => filtro.TipoAnalitico ? c == filtro.PonteiroConta : NaClasse(filtro.PonteiroConta, c, classificacoes));
        }

        protected static bool NaLista(List<uint> lista, uint ponteiro)
        {
            return lista == null || lista.Count == 0 || lista.Contains(ponteiro);
        }

        /// <summary>
        /// Name, code or classification of each row of a lookup table, by ID.
        /// </summary>
        protected Dictionary<uint, string> Nomes<T>(string tabela, Func<T, int> id, Func<T, string> nome)
        {
            return Le<T>(tabela).GroupBy(l => (uint)id(l)).ToDictionary(g => g.Key, g => nome(g.First()) ?? "");
        }

        protected static string Nome(Dictionary<uint, string> nomes, uint id)
        {
            return nomes.TryGetValue(id, out string nome) ? nome : "";
        }

        /// <summary>
        /// The codes of the chosen rows of a lookup table, in the filter's order.
        /// </summary>
        protected List<string> Codigos<T>(string tabela, List<uint> ponteiros, Func<T, int> id, Func<T, string> codigo)
        {
            Dictionary<uint, string> codigos = Nomes(tabela, id, codigo);
            return (ponteiros ?? new List<uint>()).Where(codigos.ContainsKey).Select(p => codigos[p]).ToList();
        }

        protected string CodigoConta(WKLMineracaoDados.DadosConta conta)
        {
            return conta == null || conta.PonteiroConta == 0 ? null : Nome(Nomes<RegistroConta>("Contas", c => c.ID, c => c.Codigo), conta.PonteiroConta);
        }

        protected DadosCodigoProduto CodigoProduto(WKLMineracaoDados.DadosPosicaoProdutoServico produto)
        {
            if (produto == null || !produto.TemDados())
                return new DadosCodigoProduto();
            Dictionary<uint, string> grades = Nomes<RegistroItemGrade>("ItensGrade", g => g.ID, g => g.Codigo);
            return new DadosCodigoProduto
            {
                Codigo = Nome(Nomes<RegistroProduto>("Produtos", p => p.ID, p => p.Codigo), produto.Ponteiro),
                CodigoItemGrade1 = produto.PonteiroItemGrade1 == 0 ? null : Nome(grades, produto.PonteiroItemGrade1),
                CodigoItemGrade2 = produto.PonteiroItemGrade2 == 0 ? null : Nome(grades, produto.PonteiroItemGrade2),
                CodigoItemGrade3 = produto.PonteiroItemGrade3 == 0 ? null : Nome(grades, produto.PonteiroItemGrade3)
            };
        }

        /// <summary>
        /// A date of the mined records (yyyyMMdd, also in Int64 fields and in text).
        /// </summary>
        protected internal static DateTime Data(long data)
        {
            return BancoDados.UInt32ParaData((uint)data);
        }

        protected internal static string FormataData(DateTime data)
        {
            return data.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        protected internal static string FormataValor(long centavos)
        {
            return (centavos / 100m).ToString("N2", CultureInfo.GetCultureInfo("pt-BR"));
        }

        /// <summary>
        /// The page NumPagina (from 1) of QtdItens rows (10 when not positive) and its paging data.
        /// </summary>
        protected internal static DadosConsultaPaginacao Pagina<T>(List<T> linhas, int numPagina, int qtdItens, out List<T> pagina)
        {
            int quantidade = qtdItens > 0 ? qtdItens : 10;
            int numero = Math.Max(numPagina, 1);
            pagina = linhas.Skip((numero - 1) * quantidade).Take(quantidade).ToList();
            int totalPaginas = (linhas.Count + quantidade - 1) / quantidade;
            return new DadosConsultaPaginacao { PaginaAtual = numero, TotalItens = linhas.Count, TotalPaginas = totalPaginas, TemProxima = numero < totalPaginas };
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
