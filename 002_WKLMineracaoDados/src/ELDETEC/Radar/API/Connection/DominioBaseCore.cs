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

        /// <summary>
        /// The card's saved filter read with the options it was written with; null when none was saved.
        /// </summary>
        protected T LeFiltro<T>(JsonSerializerOptions opcoes) where T : class
        {
            string json = _baseParaRotinas.LeFiltro(GetType().Name);
            return json == null ? null : JsonSerializer.Deserialize<T>(json, opcoes);
        }

        protected List<T> Le<T>(string tabela)
        {
            return BancoDados.Le<T>(_baseParaRotinas.GetEmpresa(), tabela);
        }

        /// <summary>
        /// The year, semester, month or day holding today, or (anterior) the one before it.
        /// </summary>
        protected static (DateTime Inicio, DateTime Fim) Periodo(ETipoPeriodo tipo, bool anterior = false)
        {
            DateTime hoje = DateTime.Today;
            if (tipo == ETipoPeriodo.Diario)
                return anterior ? (hoje.AddDays(-1), hoje.AddDays(-1)) : (hoje, hoje);
            int meses = tipo == ETipoPeriodo.Mensal ? 1 : tipo == ETipoPeriodo.Semestral ? 6 : 12;
            DateTime inicio = new DateTime(hoje.Year, (hoje.Month - 1) / meses * meses + 1, 1).AddMonths(anterior ? -meses : 0);
            return (inicio, inicio.AddMonths(meses).AddDays(-1));
        }

        protected static bool NoPeriodo(uint data, (DateTime Inicio, DateTime Fim) periodo)
        {
            return data >= BancoDados.DataParaUInt32(periodo.Inicio) && data <= BancoDados.DataParaUInt32(periodo.Fim);
        }

        /// <summary>
        /// A date as the FT controllers pass it (dd/MM/yyyy in the server's culture); null when empty.
        /// </summary>
        protected static DateTime? LeData(string data)
        {
            return string.IsNullOrEmpty(data) ? null : DateTime.ParseExact(data, "dd/MM/yyyy", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// A saved date for a filter answer, which the controllers read back in any culture.
        /// </summary>
        protected static string DataFiltro(string data)
        {
            return LeData(data)?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        protected static string FormataData(uint data)
        {
            return BancoDados.UInt32ParaData(data).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A value in reais or a percentage as the cards show it: 1.234,56.
        /// </summary>
        protected static string Formata(decimal valor)
        {
            return valor.ToString("N2", CultureInfo.GetCultureInfo("pt-BR"));
        }

        /// <summary>
        /// parte as a percentage of total; 0 when total is 0.
        /// </summary>
        protected static decimal Percentual(decimal parte, decimal total)
        {
            return total == 0 ? 0 : parte / total * 100;
        }

        /// <summary>
        /// An empty (or null) list of the filter lets every value pass.
        /// </summary>
        protected static bool Atende(List<uint> filtro, uint valor)
        {
            return filtro == null || filtro.Count == 0 || filtro.Contains(valor);
        }

        protected static bool Atende(List<uint> filtro, List<uint> valores)
        {
            return filtro == null || filtro.Count == 0 || (valores ?? new List<uint>()).Any(filtro.Contains);
        }

        /// <summary>
        /// A product of the filter matches the product and each grid item it names (0: any).
        /// </summary>
        protected static bool Atende(List<WKLMineracaoDados.Produto> produtos, uint produto, uint grade1, uint grade2, uint grade3)
        {
            return produtos.Any(p => p.PonteiroProduto == produto && (p.PonteiroItemGrade1 == 0 || p.PonteiroItemGrade1 == grade1)
                && (p.PonteiroItemGrade2 == 0 || p.PonteiroItemGrade2 == grade2) && (p.PonteiroItemGrade3 == 0 || p.PonteiroItemGrade3 == grade3));
        }

        /// <summary>
        /// Whether a mined sale falls in the filter's sellers, representatives, client and categories.
        /// </summary>
        protected static bool Atende(FiltroBase filtro, List<uint> representantes, List<uint> vendedores, ClienteDados cliente)
        {
            ClienteFiltro filtroCliente = filtro.Cliente ?? new ClienteFiltro();
            cliente ??= new ClienteDados();
            return Atende(filtro.Representantes, representantes) && Atende(filtro.Vendedores, vendedores) && Atende(filtroCliente.Clientes, cliente.Ponteiro)
                && Atende(filtroCliente.Categorias1, cliente.PonteiroCategoria1) && Atende(filtroCliente.Categorias2, cliente.PonteiroCategoria2)
                && Atende(filtroCliente.Categorias3, cliente.PonteiroCategoria3);
        }

        /// <summary>
        /// With services or products in the filter, a sale passes when one of its items is one of them.
        /// </summary>
        protected static bool AtendeItens(List<uint> servicos, List<WKLMineracaoDados.Produto> produtos, IEnumerable<ItemFT> itens)
        {
            servicos ??= new List<uint>();
            produtos ??= new List<WKLMineracaoDados.Produto>();
            return (servicos.Count == 0 && produtos.Count == 0) || (itens ?? new List<ItemFT>()).Any(i => i.EhProduto
                ? Atende(produtos, i.PonteiroProdutoServico, i.PonteiroItemGrade1, i.PonteiroItemGrade2, i.PonteiroItemGrade3)
                : servicos.Contains(i.PonteiroProdutoServico));
        }

        protected static void ParaFiltroBase(Model.Cards.Comercial.FiltroGeral origem, FiltroBase destino)
        {
            destino.Periodo = (ETipoPeriodo)origem.Periodo;
            destino.Representantes = origem.Representantes;
            destino.Vendedores = origem.Vendedores;
            destino.Cliente = new ClienteFiltro
            {
                Clientes = origem.Cliente.Clientes,
                Categorias1 = origem.Cliente.Categorias1,
                Categorias2 = origem.Cliente.Categorias2,
                Categorias3 = origem.Cliente.Categorias3
            };
        }

        protected static void DeFiltroBase(FiltroBase origem, Model.Cards.Comercial.FiltroGeral destino)
        {
            destino.Periodo = (Model.Cards.Comercial.FiltroGeral.ETipoPeriodo)origem.Periodo;
            destino.Representantes = origem.Representantes ?? new List<uint>();
            destino.Vendedores = origem.Vendedores ?? new List<uint>();
            ClienteFiltro cliente = origem.Cliente ?? new ClienteFiltro();
            destino.Cliente = new Model.Cards.Comercial.Cliente
            {
                Clientes = cliente.Clientes ?? new List<uint>(),
                Categorias1 = cliente.Categorias1 ?? new List<uint>(),
                Categorias2 = cliente.Categorias2 ?? new List<uint>(),
                Categorias3 = cliente.Categorias3 ?? new List<uint>()
            };
        }

        protected static List<WKLMineracaoDados.Produto> ParaProdutos(List<Model.Cards.Comercial.Produto> produtos)
        {
            return produtos.Select(p => new WKLMineracaoDados.Produto
            {
                PonteiroProduto = p.PonteiroProduto,
                PonteiroItemGrade1 = p.PonteiroItemGrade1,
                PonteiroItemGrade2 = p.PonteiroItemGrade2,
                PonteiroItemGrade3 = p.PonteiroItemGrade3
            }).ToList();
        }

        protected static List<Model.Cards.Comercial.Produto> DeProdutos(List<WKLMineracaoDados.Produto> produtos)
        {
            return (produtos ?? new List<WKLMineracaoDados.Produto>()).Select(p => new Model.Cards.Comercial.Produto
            {
                PonteiroProduto = p.PonteiroProduto,
                PonteiroItemGrade1 = p.PonteiroItemGrade1,
                PonteiroItemGrade2 = p.PonteiroItemGrade2,
                PonteiroItemGrade3 = p.PonteiroItemGrade3
            }).ToList();
        }

        /// <summary>
        /// The codes of the rows of a table with the ids given, in their order (null for an id not found).
        /// </summary>
        protected List<string> Codigos<T>(string tabela, List<uint> ids, Func<T, int> id, Func<T, string> codigo, Func<T, bool> escopo = null)
        {
            List<T> linhas = Le<T>(tabela).Where(l => escopo == null || escopo(l)).ToList();
            return (ids ?? new List<uint>()).Select(i => linhas.Where(l => id(l) == i).Select(codigo).FirstOrDefault()).ToList();
        }

        protected List<string> CodigosContas(List<uint> ids)
        {
            return Codigos<RegistroConta>("Contas", ids, c => c.ID, c => c.Codigo);
        }

        /// <summary>
        /// The codes of a product and of its grid items.
        /// </summary>
        protected List<Model.Cards.Comercial.CodigosProduto> CodigosProdutos(List<WKLMineracaoDados.Produto> produtos)
        {
            List<RegistroProduto> cadastro = Le<RegistroProduto>("Produtos");
            List<RegistroItemGrade> grades = Le<RegistroItemGrade>("ItensGrade");
            string grade(uint item) => item == 0 ? null : grades.FirstOrDefault(g => g.ID == item)?.Codigo;
            return (produtos ?? new List<WKLMineracaoDados.Produto>()).Select(p => new Model.Cards.Comercial.CodigosProduto
            {
                Codigo = cadastro.FirstOrDefault(c => c.ID == p.PonteiroProduto)?.Codigo,
                CodigoItemGrade1 = grade(p.PonteiroItemGrade1),
                CodigoItemGrade2 = grade(p.PonteiroItemGrade2),
                CodigoItemGrade3 = grade(p.PonteiroItemGrade3)
            }).ToList();
        }

        /// <summary>
        /// The codes of the filter's representatives, sellers, clients and client categories.
        /// </summary>
        protected void PreencheCodigos(FiltroBase filtro, Model.Cards.Comercial.CodigosFiltro codigos)
        {
            ClienteFiltro cliente = filtro.Cliente ?? new ClienteFiltro();
            codigos.CodigoRepresentante = CodigosContas(filtro.Representantes);
            codigos.CodigoVendedor = Codigos<DadosConsultaVendedoresConteudo>("Vendedores", filtro.Vendedores, v => v.ID, v => v.Codigo);
            codigos.CodigoCliente = CodigosContas(cliente.Clientes);
            codigos.CodigoCategoria1 = Codigos<DadosConsultaCategoriasConteudo>("Categorias", cliente.Categorias1, c => c.ID, c => c.Codigo, c => c.Tabela == 1);
            codigos.CodigoCategoria2 = Codigos<DadosConsultaCategoriasConteudo>("Categorias", cliente.Categorias2, c => c.ID, c => c.Codigo, c => c.Tabela == 2);
            codigos.CodigoCategoria3 = Codigos<DadosConsultaCategoriasConteudo>("Categorias", cliente.Categorias3, c => c.ID, c => c.Codigo, c => c.Tabela == 3);
        }

        /// <summary>
        /// The page numPagina of qtdItens rows (page 1 and 10 rows when not positive) and its paging data.
        /// </summary>
        protected static List<T> Pagina<T>(List<T> linhas, int numPagina, int qtdItens, out DadosConsultaPaginacao paginacao)
        {
            int quantidade = qtdItens > 0 ? qtdItens : 10;
            int pagina = Math.Max(numPagina, 1);
            paginacao = new DadosConsultaPaginacao
            {
                PaginaAtual = pagina,
                TotalItens = linhas.Count,
                TotalPaginas = (linhas.Count + quantidade - 1) / quantidade
            };
            paginacao.TemProxima = pagina < paginacao.TotalPaginas;
            return linhas.Skip((pagina - 1) * quantidade).Take(quantidade).ToList();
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
