/*
 * Integration tests for the purchasing cards (purchase orders, purchase requests, quotations and
 * received invoices) and the quotation comparison map, run over HTTP against a shared test
 * environment. The constructor seeds one company base with accounts, catalog items, orders,
 * requests, quotations, invoices, indicators and one comparison map. Each test then sends GET or
 * POST calls through a per-user cached client and checks the JSON text the API returns. Several
 * tests call a card with query filters and then read its "/filtro" route, expecting the last
 * filter that user sent to come back. Money is seeded in whole hundredths (30000 shows as
 * "300,00") and dates are set relative to today, so the expected results hold on any run day.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using Xunit;

namespace ELDETEC.Radar.API.Tests
{
    /// <summary>
    /// Purchasing and received-invoice cards (v1/cards) and the quotation comparison map (v1/telas).
    /// </summary>
    [Collection("Radar")]
    public class CardsComprasControllerTests
    {
        /// <summary>
        /// Every table seeded and every login uses this one company base.
        /// </summary>
        private const string Base = "EMPRESA_TESTE";
        private readonly AmbienteTeste _ambiente;
        /// <summary>
        /// One HttpClient per user name, filled lazily by Cliente so each user logs in at most once
        /// per test instance.
        /// </summary>
        private readonly Dictionary<string, HttpClient> _clientes = new Dictionary<string, HttpClient>();
        /// <summary>
        /// First day of the current month; the indicator rows and the expected cycle periods are
        /// built from it.
        /// </summary>
        private static readonly DateTime Mes = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        /// <summary>
        /// xUnit builds a new instance for each test, so this seeding runs before every test.
        /// FiltrosGravados gets no rows, and the column test expects every column on at its start.
        /// </summary>
        public CardsComprasControllerTests(AmbienteTeste ambiente)
        {
            _ambiente = ambiente;
            _ambiente.Tabela(Base, "FiltrosGravados");
            // Only user 4 gets permission 71065. The approval test expects ADMIN and PEDRO to
            // approve and JOSE to be refused with Forbidden.
            _ambiente.Tabela(Base, "Permissoes", new { Usuario = 4, Permissao = 71065 });
            // Accounts used by ID: 4 and 5 as suppliers, 6 as carrier, 7 to 9 as classifications
            // where SR9 ("3") heads SR7 ("3.1") and SR8 ("3.2"), and 10 as the managerial account
            // "1.1".
            _ambiente.Tabela(Base, "Contas", Conta(4, "FO4", 4, ""), Conta(5, "FO5", 4, ""), Conta(6, "TR6", 5, ""), Conta(7, "SR7", 6, "3.1"),
                Conta(8, "SR8", 6, "3.2"), Conta(9, "SR9", 6, "3"), Conta(10, "GR10", 7, "1.1"));
            _ambiente.Tabela(Base, "Compradores", new { ID = 1, Codigo = "C1", Descricao = "Comprador 1" }, new { ID = 2, Codigo = "C2", Descricao = "Comprador 2" });
            _ambiente.Tabela(Base, "Requisitantes", new { ID = 1, Codigo = "R1", Descricao = "Req 1" }, new { ID = 2, Codigo = "R2", Descricao = "Req 2" });
            _ambiente.Tabela(Base, "Departamentos", new { ID = 1, Codigo = "D1", Descricao = "Dep 1" }, new { ID = 2, Codigo = "D2", Descricao = "Dep 2" });
            // Product 2's classification "10.001" starts with product 1's "10", and the tests
            // expect a Titulo filter on product 1 to match orders for product 2. Product 3 sits
            // under a different prefix.
            _ambiente.Tabela(Base, "Produtos", Item(1, "10", 1), Item(2, "10.001", 2), Item(3, "20.001", 2));
            // Services follow the same layout: service 2 ("01.1") falls under service 1 ("01"). An
            // item with EhServico 1 points into this table instead of Produtos.
            _ambiente.Tabela(Base, "Servicos", Item(1, "01", 1), Item(2, "01.1", 2), Item(3, "02.1", 2));
            // Order 1 and request 11 use grade item 1 (AZ), so filtering product 2 with grade 1
            // matches and grade 2 does not.
            _ambiente.Tabela(Base, "ItensGrade", new { ID = 1, Codigo = "AZ", Descricao = "Azul", Grade = 1 }, new { ID = 2, Codigo = "BR", Descricao = "Branco", Grade = 1 });
            // Supplier 4 has order 1 (300,00, due two days ago, so late) and order 2 (100,00,
            // stale index). Supplier 5 has order 3 (600,00, a service item). Supplier 4's weighted
            // term is (10000×30 + 20000×60 + 10000×20) / 40000 = 42.5, shown as "42". Order 3 has
            // no installments, so supplier 5 shows 0.
            _ambiente.Tabela(Base, "OrdensCompras",
                Ordem(1, 4, 6, 1, 7, Posicao(2, 1), 0, 30000, Dia(-2), 0, new { Valor = 10000, PrazoPagamento = 30 }, new { Valor = 20000, PrazoPagamento = 60 }),
                Ordem(2, 4, 0, 2, 7, Posicao(3), 0, 10000, Dia(5), 1, new { Valor = 10000, PrazoPagamento = 20 }),
                Ordem(3, 5, 6, 1, 8, Posicao(2), 1, 60000, Dia(10), 0));
            // Cycle rows: 10 days this month, 20 last month and 5 two months back, which falls
            // outside both compared periods. Delivery rows: supplier 4 took 6 days this month and
            // 12 last month, and supplier 5 took 2 this month. The unfiltered current average is
            // therefore (6 + 2) / 2 = 4.
            _ambiente.Tabela(Base, "IndicadoresCompras", new
            {
                ListaCicloCompras = new[] { Ciclo(Mes, 10), Ciclo(Mes.AddMonths(-1), 20), Ciclo(Mes.AddMonths(-2), 5) },
                ListaTempoMedioEntrega = new[] { Entrega(Mes, 6, 4), Entrega(Mes, 2, 5), Entrega(Mes.AddMonths(-1), 12, 4) }
            });
            // Requests 11 and 12 are pending; 13 is not and only shows with MostrarSituacao.
            // Request 12 has no classification of its own, but its apportionment uses account 8.
            // Request 11 carries managerial account 10 both directly and in its apportionment.
            // Request 12's item is a service.
            _ambiente.Tabela(Base, "SolicitacoesCompras",
                Solicitacao(11, true, 1, 1, 1, 7, 10, Dia(3), Posicao(2, 1), 0, 7, 10),
                Solicitacao(12, true, 3, 2, 2, 0, 0, Dia(-1), Posicao(2), 1, 8),
                Solicitacao(13, false, 9, 1, 1, 7, 0, Dia(-10), Posicao(3), 0, 7));
            // Quotations 21 and 23 belong to request 11, and 22 to request 12. Sorted by deadline
            // they come as 22 (yesterday), 21 (in two days), 23 (in seven). The tests read
            // situation 2 as EmAndamento and situation 1 as NaoIniciada.
            _ambiente.Tabela(Base, "Cotacoes", Cotacao(21, 11, 2, 1, 3, Dia(2)), Cotacao(22, 12, 3, 3, 3, Dia(-1)), Cotacao(23, 11, 1, 0, 2, Dia(7)));
            // Type 1 (eNFe) holds invoices 100, 250 and 90; type 3 (eCTe) holds invoice 7. Invoice
            // 250 was issued 40 days ago, so a 30-day start date drops it. "Alfa Ltda" and "alfa
            // comercio" both match NomeEmitente=ALFA regardless of case.
            _ambiente.Tabela(Base, "NotasFiscais",
                new { TipoDocumento = 1, ListaDetalhados = new[] { Documento("100", "Alfa Ltda", -1, 123456), Documento("250", "Beta SA", -40, 100), Documento("90", "alfa comercio", -2, 100) } },
                new { TipoDocumento = 3, ListaDetalhados = new[] { Documento("7", "Transp", -1, 100) } });
            // Map for quotation 21 of request 11, linked to order 2. Item 3 is closed, and FO5
            // quotes no price for it. An item discount is a line total: FO4's item 2 is 20 × 35,00
            // = 700,00 less 20,00, giving 680,00, or 34,00 a unit.
            _ambiente.Tabela(Base, "MapasComparativos", new
            {
                NroSolicitacao = "11", NroCotacao = "21", Requisitante = "Req 1", ParametroEscolha = 0, ChaveOrdemCompra = 2,
                Itens = new[] { ItemMapa(1, "100", false), ItemMapa(2, "20", false), ItemMapa(3, "15", true) },
                Propostas = new object[]
                {
                    new { Id = 4, Nome = "FO4", ValorDesconto = 5000, ValorFrete = 8000, DiasEntrega = 10, Precos = new[] { Preco(1, 1250, 0), Preco(2, 3500, 2000), Preco(3, 2200, 0) } },
                    new { Id = 5, Nome = "FO5", ValorDesconto = 0, ValorFrete = 0, DiasEntrega = 7, Precos = new[] { Preco(1, 1190, 0), Preco(2, 3800, 0) } }
                }
            });
        }

        /// <summary>
        /// Date the given number of days from today, in the numeric form that Data builds.
        /// </summary>
        private static uint Dia(int dias) => Data(DateTime.Today.AddDays(dias));
        /// <summary>
        /// Packs a date as year×10000 + month×100 + day, so the decimal digits read year, month,
        /// day and sort in date order.
        /// </summary>
        private static uint Data(DateTime data) => (uint)(data.Year * 10000 + data.Month * 100 + data.Day);
        /// <summary>
        /// Fixed dd/MM/yyyy text, the form the API returns dates in and accepts in filters.
        /// </summary>
        private static string Texto(DateTime data) => data.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        private static object Conta(int id, string codigo, int tipo, string classificacao) => new { ID = id, Codigo = codigo, Nome = "Conta " + codigo, Classificacao = classificacao, TipoConta = tipo };
        private static object Item(int id, string codigo, int cadastro) => new { ID = id, Codigo = codigo, Nome = "Item " + codigo, Classificacao = codigo, Cadastro = cadastro };
        private static object Posicao(uint ponteiro, uint grade1 = 0) => new { Ponteiro = ponteiro, PonteiroItemGrade1 = grade1, TipoAnalitico = true };
        /// <summary>
        /// Cycle row whose request date lies the given number of days before entry; both dates are
        /// sent as digit strings.
        /// </summary>
        private static object Ciclo(DateTime entrada, int dias) => new { DataEntrada = Data(entrada).ToString(), DataSolicitacao = Data(entrada.AddDays(-dias)).ToString() };
        private static object Entrega(DateTime entrada, int dias, uint fornecedor) => new { DataEntrada = Data(entrada).ToString(), DataEnvioEmail = Data(entrada.AddDays(-dias)).ToString(), PonteiroFornecedor = fornecedor };
        private static object Preco(uint item, long preco, long desconto) => new { NumeroItem = item, PrecoUnitario = preco, Desconto = desconto };
        private static object ItemMapa(uint numero, string quantidade, bool fechado) => new { Numero = numero, Quantidade = quantidade, Nome = "Item " + numero, EstaFechado = fechado };

        /// <summary>
        /// Each order has one item that carries the whole value, and its DataEntrega decides the
        /// late list and diasAVencer. Every order was issued 20 days ago.
        /// </summary>
        private static object Ordem(long chave, uint fornecedor, uint transportadora, uint comprador, uint classificacao, object posicao, sbyte servico, long valor, uint entrega, byte indice, params object[] parcelas) => new
        {
            Chave = chave, DataEmissao = Dia(-20), PonteiroFornecedor = fornecedor, PonteiroTransportadora = transportadora, PonteiroComprador = comprador,
            PonteiroClassificacao = classificacao, IndiceDesatualizado = indice, ListaParcela = parcelas,
            ListaItem = new[] { new { PosicaoProduto = posicao, Valor = valor, DataEntrega = entrega, EhServico = servico } }
        };

        /// <summary>
        /// Request with one item and one apportionment line; posicao points into Servicos when
        /// servico is 1, otherwise into Produtos.
        /// </summary>
        private static object Solicitacao(long chave, bool pendente, uint situacao, uint requisitante, uint departamento, uint classificacao, uint gerencial, uint necessidade,
            object posicao, sbyte servico, uint rateio, params uint[] gerenciais) => new
        {
            Chave = chave, Pendente = pendente, Situacao = situacao, PonteiroRequisitante = requisitante, PonteiroDepartamento = departamento, PonteiroClassificacao = classificacao,
            PonteiroGerencial = gerencial, DataNecessidade = necessidade, DataEmissao = Dia(-5),
            ListaItem = new[] { new { PosicaoProduto = posicao, EhServico = servico, ListaRateio = new[] { new { PonteiroClassificacao = rateio, ListaPonteiroGerencial = gerenciais } } } }
        };

        private static object Cotacao(long chave, long solicitacao, uint situacao, uint dadas, uint totais, uint limite) => new
        {
            ChaveCotacao = chave, ChaveSolicitacao = solicitacao, Situacao = situacao, RespostasDadas = dadas, RespostasTotais = totais, DataLimite = limite,
            DataCotacao = Dia(-3), DataNecessidade = Dia(9), PonteiroRequisitante = 1, PonteiroDepartamento = 1
        };

        private static object Documento(string numero, string emitente, int dias, long valor) => new
        {
            Chave = "CH" + numero, NumeroDocumento = numero, NomeEmitente = emitente, DataEmissao = Dia(dias), TipoMovimento = 4, Valor = valor
        };

        /// <summary>
        /// Logs in on first use with the user's fixed password and caches the client. A user name
        /// missing from the dictionary throws KeyNotFoundException.
        /// </summary>
        private HttpClient Cliente(string usuario = "ADMIN")
        {
            if (!_clientes.ContainsKey(usuario))
                _clientes[usuario] = _ambiente.Cliente(_ambiente.Login(Base, usuario, new Dictionary<string, string> { ["ADMIN"] = "senha1", ["JOSE"] = "senha2", ["PEDRO"] = "senha4" }[usuario]).Token);
            return _clientes[usuario];
        }

        private JsonElement Get(string rota, string usuario = "ADMIN")
        {
            HttpResponseMessage resposta = Cliente(usuario).GetAsync("v1/" + rota).Result;
            // Fails the test on any status other than 200, so callers that expect other codes use
            // Cliente directly.
            Assert.Equal(HttpStatusCode.OK, resposta.StatusCode);
            return resposta.Content.ReadFromJsonAsync<JsonElement>().Result;
        }

        /// <summary>
        /// Reads one field from each element of an array property. ToString turns JSON booleans
        /// into "True"/"False" and numbers into their raw text, which is what the tests compare
        /// against.
        /// </summary>
        private static string[] Lista(JsonElement card, string lista, string campo) =>
            card.GetProperty(lista).EnumerateArray().Select(e => e.GetProperty(campo).ToString()).ToArray();

        /// <summary>
        /// Each helper sends a raw query string to one card and returns the field the tests
        /// compare; Ordens returns only the total count.
        /// </summary>
        private string[] Solicitacoes(string filtro) => Lista(Get("cards/solicitacoescompras?" + filtro), "dados", "solicitacaoNro");
        private string[] Cotacoes(string filtro) => Lista(Get("cards/cotacoes?" + filtro), "dados", "cotacaoNro");
        private string Ordens(string filtro) => Get("cards/ordenscompras?" + filtro).GetProperty("dados").GetProperty("total").GetProperty("quantidade").GetString();
        private string[] Notas(string filtro) => Lista(Get("cards/notasfiscais?" + filtro), "dados", "quantidade");

        [Fact]
        public void Ordens_de_compra_por_fornecedor_com_parte_prazo_atrasadas_e_ciclo_e_o_filtro_gravado()
        {
            // Filtering both suppliers and both buyers keeps all three orders. Suppliers come
            // sorted by value: 5 with 600,00 (60%), then 4 with 400,00 (40%) and a stale index
            // from order 2.
            JsonElement dados = Get("cards/ordenscompras?ListaFornecedor=4&ListaFornecedor=5&ListaComprador=1&ListaComprador=2").GetProperty("dados");

            Assert.Equal(new[] { "5", "4" }, Lista(dados, "fornecedores", "id"));
            Assert.Equal(new[] { "60,00", "40,00" }, Lista(dados, "fornecedores", "percentual"));
            Assert.Equal(new[] { "600,00", "400,00" }, Lista(dados, "fornecedores", "valor"));
            Assert.Equal(new[] { "0", "42" }, Lista(dados, "fornecedores", "prazoMedio"));
            Assert.Equal(new[] { "False", "True" }, Lista(dados, "fornecedores", "indiceDesatualizado"));
            Assert.Equal(("3", "1.000,00"), (dados.GetProperty("total").GetProperty("quantidade").GetString(), dados.GetProperty("total").GetProperty("valor").GetString()));
            // Only order 1 has a delivery date in the past.
            Assert.Equal(new[] { "1" }, dados.GetProperty("listaChaveOCAtrasada").EnumerateArray().Select(c => c.GetString()));
            JsonElement ciclo = dados.GetProperty("ciclo");
            // The current month averages 10 days and the previous month 20; periodoAnteriorInicial
            // is the first day of last month.
            Assert.Equal(("10", "20", Texto(Mes.AddMonths(-1))), (ciclo.GetProperty("atual").GetString(), ciclo.GetProperty("anterior").GetString(), ciclo.GetProperty("periodoAnteriorInicial").GetString()));

            // Reads back the filter saved by the previous call, given as codes rather than IDs,
            // with the default monthly period.
            JsonElement filtro = Get("cards/ordenscompras/filtro");
            Assert.Equal(new[] { "FO4", "FO5" }, filtro.GetProperty("codigosFornecedores").EnumerateArray().Select(c => c.GetString()));
            Assert.Equal(new[] { "C1", "C2" }, filtro.GetProperty("codigosCompradores").EnumerateArray().Select(c => c.GetString()));
            Assert.Equal("Mensal", filtro.GetProperty("indicadores").GetProperty("periodo").GetString());
        }

        [Fact]
        public void Ordens_de_compra_filtram_produto_por_classe_e_grade_servico_transportadora_e_comprador()
        {
            // Order 1's item is product 2 with grade AZ. Order 3's position 2 is a service, so
            // only order 1 matches the product filters. Service 1 heads service 2, which order 3
            // uses. Carrier 6 is on orders 1 and 3, and buyer 2 is only on order 2.
            Assert.Equal("1", Ordens("Produto.PonteiroProduto=1&Produto.Tipo=Titulo"));
            Assert.Equal("1", Ordens("Produto.PonteiroProduto=2&Produto.PonteiroItemGrade1=1&Produto.Tipo=Analitico"));
            Assert.Equal("0", Ordens("Produto.PonteiroProduto=2&Produto.PonteiroItemGrade1=2&Produto.Tipo=Analitico"));
            Assert.Equal("1", Ordens("ListaServico[0].Ponteiro=1&ListaServico[0].Tipo=Titulo"));
            Assert.Equal("2", Ordens("ListaTransportadora=6"));
            Assert.Equal("1", Ordens("ListaComprador=2"));

            // The saved filter is the one from the last call: buyer C2 and no product, which reads
            // back as Invalido.
            JsonElement filtro = Get("cards/ordenscompras/filtro");
            Assert.Equal(new[] { "C2" }, filtro.GetProperty("codigosCompradores").EnumerateArray().Select(c => c.GetString()));
            Assert.Equal("Invalido", filtro.GetProperty("produto").GetProperty("tipo").GetString());
        }

        [Fact]
        public void Ciclo_compara_com_o_periodo_do_ano_anterior_ou_todo_o_periodo()
        {
            // No cycle rows exist a year back, so "anterior" is left out while the period start
            // still moves back one year.
            JsonElement ano = Get("cards/ordenscompras?Indicadores.CompararCom=PeriodoAnoAnterior").GetProperty("dados").GetProperty("ciclo");
            Assert.False(ano.TryGetProperty("anterior", out _));
            Assert.Equal(Texto(Mes.AddYears(-1)), ano.GetProperty("periodoAnteriorInicial").GetString());

            JsonElement todo = Get("cards/ordenscompras?Indicadores.CalcularIndicador=TodoPeriodo").GetProperty("dados").GetProperty("ciclo");
            Assert.Equal(Texto(Mes.AddDays(-1)), todo.GetProperty("periodoAnteriorFinal").GetString());
        }

        [Fact]
        public void Ordens_de_compra_detalhadas_dos_fornecedores_escolhidos_paginadas_com_tempo_de_entrega()
        {
            // Supplier 4 has orders 1 and 2. One per page makes two pages, and page 2 holds order
            // 2, due in 5 days, with classification account 7. The delivery average here uses only
            // supplier 4's rows.
            JsonElement card = Get("cards/ordenscompras/detalhado?ListaSelecao=4&QtdItens=1&NumPagina=2");
            JsonElement oc = card.GetProperty("dados").GetProperty("listaOC").EnumerateArray().Single();
            Assert.Equal(("2", "5", "100,00", "Conta SR7", "Conta FO4", 2u), (oc.GetProperty("chaveOC").GetString(), oc.GetProperty("diasAVencer").GetString(),
                oc.GetProperty("valor").GetString(), oc.GetProperty("classificacao").GetString(), oc.GetProperty("nomeFornecedor").GetString(), oc.GetProperty("id").GetUInt32()));
            Assert.Equal(Texto(DateTime.Today.AddDays(5)), oc.GetProperty("prazoEntrega").GetString());
            Assert.Equal((2, 2, false), (card.GetProperty("paginacao").GetProperty("totalItens").GetInt32(), card.GetProperty("paginacao").GetProperty("totalPaginas").GetInt32(),
                card.GetProperty("paginacao").GetProperty("temProxima").GetBoolean()));
            JsonElement tempo = card.GetProperty("dados").GetProperty("tempoMedioEntrega");
            Assert.Equal(("6", "12"), (tempo.GetProperty("atual").GetString(), tempo.GetProperty("anterior").GetString()));

            // With no selection, every order comes back in key order, and the current delivery
            // average mixes both suppliers' rows.
            JsonElement todos = Get("cards/ordenscompras/detalhado").GetProperty("dados");
            Assert.Equal(new[] { "1", "2", "3" }, Lista(todos, "listaOC", "chaveOC"));
            Assert.Equal("4", todos.GetProperty("tempoMedioEntrega").GetProperty("atual").GetString());
        }

        [Fact]
        public void Solicitacoes_pendentes_por_necessidade_e_o_filtro_gravado_com_codigos()
        {
            // Only pending requests, soonest need first: 12 (needed yesterday, so -1) comes before
            // 11.
            JsonElement card = Get("cards/solicitacoescompras");
            Assert.Equal(new[] { "12", "11" }, Lista(card, "dados", "solicitacaoNro"));
            JsonElement primeira = card.GetProperty("dados")[0];
            Assert.Equal(("-1", "CotacaoAndamento", "Req 2", "Dep 2"), (primeira.GetProperty("diasAVencer").GetString(), primeira.GetProperty("statusSolicitacao").GetString(),
                primeira.GetProperty("requisitante").GetString(), primeira.GetProperty("departamento").GetString()));
            // Non-pending request 13, needed ten days ago, comes first.
            Assert.Equal(new[] { "13", "12", "11" }, Solicitacoes("MostrarSituacao=true"));

            // This call only saves the filters. The next call reads them back as codes: R1, D1,
            // SR9 for account 9, 10.001 with grade AZ for product 2, and a page size of 5.
            Get("cards/solicitacoescompras?ListaRequisitante=1&ListaDepartamento=1&Classificacao.PonteiroConta=9&Classificacao.Tipo=Titulo&Produto.PonteiroProduto=2&Produto.PonteiroItemGrade1=1&Produto.Tipo=Analitico&QtdItens=5");
            JsonElement filtro = Get("cards/solicitacoescompras/filtro");
            Assert.Equal(("R1", "D1", "SR9", "10.001", "AZ", 5), (filtro.GetProperty("codigosRequisitantes")[0].GetString(), filtro.GetProperty("codigosDepartamentos")[0].GetString(),
                filtro.GetProperty("codigoClassificacao").GetString(), filtro.GetProperty("codigoProduto").GetProperty("codigo").GetString(),
                filtro.GetProperty("codigoProduto").GetProperty("codigoItemGrade1").GetString(), filtro.GetProperty("qtdItens").GetInt32()));
            Assert.Equal("Titulo", filtro.GetProperty("classificacao").GetProperty("tipo").GetString());
        }

        [Fact]
        public void Solicitacoes_filtram_numero_contas_do_rateio_servico_requisitante_e_paginam()
        {
            // Title 9 ("3") covers request 11 through account 7 ("3.1") and request 12 through its
            // apportionment account 8 ("3.2"). Request 13 is left out because it is not pending.
            Assert.Equal(new[] { "12", "11" }, Solicitacoes("Classificacao.PonteiroConta=9&Classificacao.Tipo=Titulo"));
            Assert.Equal(new[] { "12" }, Solicitacoes("Classificacao.PonteiroConta=8&Classificacao.Tipo=Analitico"));
            // Only request 11 carries managerial account 10.
            Assert.Equal(new[] { "11" }, Solicitacoes("Gerencial.PonteiroConta=10&Gerencial.Tipo=Analitico"));
            Assert.Equal(new[] { "12" }, Solicitacoes("NroSolicitacao=12"));
            // Service title 1 matches request 12's item, which is service 2.
            Assert.Equal(new[] { "12" }, Solicitacoes("ListaServico[0].Ponteiro=1&ListaServico[0].Tipo=Titulo"));
            Assert.Equal(new[] { "13", "11" }, Solicitacoes("MostrarSituacao=true&ListaRequisitante=1"));
            // Two pending requests at one per page, so page 2 is the last page.
            JsonElement pagina = Get("cards/solicitacoescompras?QtdItens=1&NumPagina=2");
            Assert.Equal(new[] { "11" }, Lista(pagina, "dados", "solicitacaoNro"));
            Assert.Equal((2, false), (pagina.GetProperty("paginacao").GetProperty("totalPaginas").GetInt32(), pagina.GetProperty("paginacao").GetProperty("temProxima").GetBoolean()));
        }

        [Fact]
        public void Cotacoes_por_prazo_com_respostas_situacoes_e_o_filtro_gravado()
        {
            // Sorted by deadline, element 1 is quotation 21: due in 2 days, with 1 of 3 answers.
            JsonElement card = Get("cards/cotacoes");
            Assert.Equal(new[] { "22", "21", "23" }, Lista(card, "dados", "cotacaoNro"));
            JsonElement cotacao = card.GetProperty("dados")[1];
            Assert.Equal(("2", 1u, 3u, "EmAndamento", "11"), (cotacao.GetProperty("diasAVencer").GetString(), cotacao.GetProperty("respostasDadas").GetUInt32(),
                cotacao.GetProperty("respostasTotais").GetUInt32(), cotacao.GetProperty("statusCotacao").GetString(), cotacao.GetProperty("solicitacaoNro").GetString()));

            Assert.Equal(new[] { "22" }, Cotacoes("NroCotacao=22"));
            Assert.Equal(new[] { "21", "23" }, Cotacoes("NroSolicitacao=11"));
            // Selects situations 2 and 1. The saved filter reads them back as EmAndamento, then
            // NaoIniciada.
            Assert.Equal(new[] { "21", "23" }, Cotacoes("ListaSituacao=EmAndamento&ListaSituacao=NaoIniciada"));
            Assert.Equal(new[] { "EmAndamento", "NaoIniciada" }, Get("cards/cotacoes/filtro").GetProperty("listaSituacao").EnumerateArray().Select(s => s.GetString()));
            Assert.Equal(new[] { "23" }, Cotacoes("ListaSituacao=EmAndamento&ListaSituacao=NaoIniciada&QtdItens=1&NumPagina=2"));
        }

        [Fact]
        public void Notas_fiscais_contadas_por_tipo_no_filtro_e_detalhadas_por_pagina()
        {
            // One count per document type: NFe (3), then CTe (1).
            Assert.Equal(new[] { "3", "1" }, Notas(""));
            Assert.Equal(new[] { "eNFe", "eCTe" }, Lista(Get("cards/notasfiscais"), "dados", "tipoDocumento"));
            // Numbers 100 and 250 fall within 95..300; 90 and the CTe 7 do not.
            Assert.Equal(new[] { "2", "0" }, Notas("NumeroDocumentoInicial=95&NumeroDocumentoFinal=300"));
            Assert.Equal(new[] { "2", "0" }, Notas("NomeEmitente=ALFA"));
            Assert.Equal(new[] { "2", "1" }, Notas("DataEmissaoInicial=" + Texto(DateTime.Today.AddDays(-30))));
            Assert.Equal(Texto(DateTime.Today.AddDays(-30)), Get("cards/notasfiscais/filtro").GetProperty("dataEmissaoInicial").GetString());

            // Two per page, newest issue first: 100 (yesterday), then 90 (two days ago), with 250
            // on page 2. The value 123456 hundredths formats as "1.234,56".
            JsonElement pagina = Get("cards/notasfiscais/detalhado?TipoDocumento=eNFe&QtdItens=2");
            Assert.Equal(new[] { "100", "90" }, Lista(pagina, "dados", "numeroDocumento"));
            Assert.Equal(("1.234,56", "eCMRE", 3), (pagina.GetProperty("dados")[0].GetProperty("valor").GetString(), pagina.GetProperty("dados")[0].GetProperty("tipoMovimento").GetString(),
                pagina.GetProperty("paginacao").GetProperty("totalItens").GetInt32()));
            Assert.Equal(new[] { "250" }, Lista(Get("cards/notasfiscais/detalhado?TipoDocumento=eNFe&QtdItens=2&NumPagina=2"), "dados", "numeroDocumento"));
            Assert.Equal(new[] { "7" }, Lista(Get("cards/notasfiscais/detalhado?TipoDocumento=eCTe"), "dados", "numeroDocumento"));
        }

        [Fact]
        public void Mapa_comparativo_marca_melhores_calcula_saving_e_acha_pela_ordem_de_compra()
        {
            // The asserted figures match the seeded map. Per item, highest minus lowest line total
            // is 60,00 (1.250,00 against 1.190,00) plus 80,00 (760,00 against 680,00) plus 0 for
            // item 3, which has only one quote. That gives 140,00, which is 5,98% of 2.340,00, the
            // sum of the highest totals. FO5 has the shorter delivery (7 days against 10). FO4 is
            // marked best package although FO5's items total less; FO4 alone quotes every item.
            JsonElement mapa = Get("telas/mapacomparativocotacao?tipoChaveBusca=Cotacao&chaveBusca=21");
            Assert.Equal(("140,00", "5,98", true), (mapa.GetProperty("savingValor").GetString(), mapa.GetProperty("savingPorcentagem").GetString(), mapa.GetProperty("podeAprovar").GetBoolean()));
            Assert.Equal(new[] { "True", "False" }, Lista(mapa, "fornecedores", "melhorPacote"));
            Assert.Equal(new[] { "False", "True" }, Lista(mapa, "fornecedores", "menorPrazoEntrega"));
            Assert.Equal(new[] { "2.260,00", "1.950,00" }, Lista(mapa, "fornecedores", "valorTotalItens"));
            JsonElement[] itens = mapa.GetProperty("itens").EnumerateArray().ToArray();
            Assert.Equal(new[] { "False", "True" }, Lista(itens[0], "valores", "melhorPreco"));
            Assert.Equal(("680,00", "34,00"), (itens[1].GetProperty("valores")[0].GetProperty("precoTotal").GetString(), itens[1].GetProperty("valores")[0].GetProperty("precoUnitarioLiquido").GetString()));
            // FO5 has no price for item 3, so its cell is a placeholder.
            Assert.True(itens[2].GetProperty("valores")[1].GetProperty("placeHolder").GetBoolean());

            // The map stores ChaveOrdemCompra 2, so a search by order 2 finds quotation 21.
            // Quotation 2 does not exist.
            Assert.Equal("21", Get("telas/mapacomparativocotacao?tipoChaveBusca=OrdemDeCompra&chaveBusca=2").GetProperty("nroCotacao").GetString());
            Assert.Equal(HttpStatusCode.NotFound, Cliente().GetAsync("v1/telas/mapacomparativocotacao?tipoChaveBusca=Cotacao&chaveBusca=2").Result.StatusCode);
        }

        [Fact]
        public void Mapa_comparativo_grava_e_le_as_colunas_do_usuario()
        {
            // With no saved columns, every column reads true.
            Assert.True(Get("telas/mapacomparativocotacao/lefiltro").EnumerateObject().All(c => c.Value.GetBoolean()));
            Assert.Equal(HttpStatusCode.OK, Cliente().PostAsJsonAsync("v1/telas/mapacomparativocotacao/gravafiltro", new { NrCotacao = true, PrecoTotalProd = true }).Result.StatusCode);

            JsonElement colunas = Get("telas/mapacomparativocotacao/lefiltro");
            // Only the two posted columns stay true; columns not sent come back false.
            Assert.Equal(new[] { "nrCotacao", "precoTotalProd" }, colunas.EnumerateObject().Where(c => c.Value.GetBoolean()).Select(c => c.Name));
            // Columns are saved per user, so PEDRO still sees the defaults.
            Assert.True(Get("telas/mapacomparativocotacao/lefiltro", "PEDRO").GetProperty("nrSolicitacao").GetBoolean());
        }

        [Fact]
        public void Aprovacao_pelo_criterio_ou_por_item_poupa_itens_fechados_e_recusa_chave_velha_ou_sem_permissao()
        {
            // The history key ties an approval to the map state it was read from.
            string chave = Get("telas/mapacomparativocotacao?tipoChaveBusca=Cotacao&chaveBusca=21").GetProperty("chaveControleHistorico").GetString();
            Assert.Equal(HttpStatusCode.NotFound, Aprova("99", chave, "MelhorPreco").StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, Aprova("21", chave, "MelhorPacote", "JOSE").StatusCode);
            Assert.False(Get("telas/mapacomparativocotacao?tipoChaveBusca=Cotacao&chaveBusca=21", "JOSE").GetProperty("podeAprovar").GetBoolean());

            // An approval moves the history key on. Reusing the key read before it gives Conflict,
            // which is why the later calls read a fresh key first.
            Assert.Equal(HttpStatusCode.OK, Aprova("21", chave, "MelhorPreco", "PEDRO").StatusCode);
            Assert.Equal(HttpStatusCode.Conflict, Aprova("21", chave, "MelhorPacote").StatusCode);
            JsonElement mapa = Get("telas/mapacomparativocotacao?tipoChaveBusca=Cotacao&chaveBusca=21");
            Assert.Equal("MelhorPreco", mapa.GetProperty("parametroEscolha").GetString());
            // Each entry lists the FO4,FO5 approval for one item. Best price picks FO5 for item 1
            // and FO4 for item 2, and closed item 3 stays unapproved.
            Assert.Equal(new[] { "False,True", "True,False", "False,False" }, mapa.GetProperty("itens").EnumerateArray().Select(i => string.Join(",", Lista(i, "valores", "aprovado"))));

            // Approving FO5 for item 2 leaves the earlier FO4 approval in place, so item 2 shows
            // both.
            var item = new[] { new { NumeroItem = 2, IdFornecedor = 5, Aprovado = true } };
            Assert.Equal(HttpStatusCode.OK, Aprova("21", mapa.GetProperty("chaveControleHistorico").GetString(), "Personalizado", "ADMIN", item).StatusCode);
            mapa = Get("telas/mapacomparativocotacao?tipoChaveBusca=Cotacao&chaveBusca=21");
            Assert.Equal(new[] { "False,True", "True,True", "False,False" }, mapa.GetProperty("itens").EnumerateArray().Select(i => string.Join(",", Lista(i, "valores", "aprovado"))));

            // Best package moves items 1 and 2 to FO4 and again skips closed item 3.
            Assert.Equal(HttpStatusCode.OK, Aprova("21", mapa.GetProperty("chaveControleHistorico").GetString(), "MelhorPacote").StatusCode);
            mapa = Get("telas/mapacomparativocotacao?tipoChaveBusca=Cotacao&chaveBusca=21");
            Assert.Equal(new[] { "True,False", "True,False", "False,False" }, mapa.GetProperty("itens").EnumerateArray().Select(i => string.Join(",", Lista(i, "valores", "aprovado"))));
        }

        /// <summary>
        /// Posts an approval. AprovacoesItens stays null unless a per-item list is given, and the
        /// raw response is returned so callers can check error codes.
        /// </summary>
        private HttpResponseMessage Aprova(string cotacao, string chave, string escolha, string usuario = "ADMIN", object itens = null)
        {
            return Cliente(usuario).PostAsJsonAsync("v1/telas/mapacomparativocotacao/aprovacotacao",
                new { NroCotacao = cotacao, ChaveControleHistorico = chave, ParametroEscolha = escolha, AprovacoesItens = itens }).Result;
        }
    }
}
