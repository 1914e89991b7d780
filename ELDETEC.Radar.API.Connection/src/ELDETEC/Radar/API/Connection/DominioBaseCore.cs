using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.Json;
using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.GD.DocumentosDigitais;
using RestSharp;
using WKBancoDados;
using WKLMineracaoDados;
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
        protected WKBaseParaRotinas _baseParaRotinas;
        public DominioFinanceiroBase(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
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
            paginacao = new DadosConsultaPaginacao();
            return DominioConsultas.Pagina(linhas, numPagina, qtdItens > 0 ? qtdItens : 10, paginacao);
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
            paginacao = new DadosConsultaPaginacao();
            return DominioConsultas.Pagina(linhas, numPagina, qtdItens, paginacao);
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

        protected static WKLMineracaoDados.DadosConta Conta(Model.DadosConta conta)
        {
            return new WKLMineracaoDados.DadosConta { PonteiroConta = conta?.PonteiroConta ?? 0, TipoAnalitico = conta?.Tipo == TipoCadastroConta.Analitico };
        }

        protected static Model.DadosConta Conta(WKLMineracaoDados.DadosConta conta)
        {
            return new Model.DadosConta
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
            var paginacao = new DadosConsultaPaginacao();
            pagina = DominioConsultas.Pagina(linhas, numPagina, qtdItens > 0 ? qtdItens : 10, paginacao);
            return paginacao;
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
