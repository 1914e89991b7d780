/*
 * Integration tests of the commercial cards under v1/cards. Each test reads a card over HTTP
 * against fixed rows and checks the totals, percentages and pages it returns as comma-decimal
 * strings such as 1.000,00. The constructor writes every table the cards read, with dates relative
 * to today, so the current period and the period a year back hold the same rows on any run date.
 * Resposta logs in once per user; Get and Patch add the 200 check. Some reads save the filter they
 * used, so the calls inside a test depend on their order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using Xunit;

namespace ELDETEC.Radar.API.Tests
{
    [Collection("Radar")]
    public class CardsComercialControllerTests
    {
        private readonly AmbienteTeste _ambiente;
        /// <summary>
        /// Tokens cached by nickname for this test instance, so each user logs in only once per
        /// test.
        /// </summary>
        private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();
        private const string Base = "EMPRESA_TESTE";
        private static readonly DateTime Hoje = DateTime.Today;

        /// <summary>
        /// Uses the yyyyMMdd encoding of the UInt32 date fields, e.g. 2024-03-05 gives 2024*10000 +
        /// 3*100 + 5 = 20240305.
        /// </summary>
        private static uint Data(DateTime data) => (uint)(data.Year * 10000 + data.Month * 100 + data.Day);
        private static readonly uint HojeU = Data(Hoje), AnoPassado = Data(Hoje.AddYears(-1));

        /// <summary>
        /// xUnit builds a new instance for each test, so every table, saved filters included, is
        /// rewritten before each test.
        /// </summary>
        public CardsComercialControllerTests(AmbienteTeste ambiente)
        {
            _ambiente = ambiente;
            object cliente(uint ponteiro) => new { Nome = "Cliente " + ponteiro, Ponteiro = ponteiro, PonteiroCategoria1 = ponteiro == 10 ? 1 : 2 };
            object item(decimal valor, uint ps, bool produto = true, uint grade1 = 0) => new { ValorTotal = valor, PonteiroProdutoServico = ps, PonteiroItemGrade1 = grade1, EhProduto = produto };
            // Contas holds both the clients (10 and 11, TipoConta 3) and the carriers (20 and 21,
            // TipoConta 5). Their Codigo values, such as C11 and T21, are what the filters report
            // back.
            _ambiente.Tabela(Base, "Contas", new { ID = 10, Codigo = "C10", Nome = "Cliente 10", UF = "SC", TipoConta = 3 }, new { ID = 11, Codigo = "C11", Nome = "Cliente 11", UF = "PR", TipoConta = 3 },
                new { ID = 20, Codigo = "T20", Nome = "Transp 20", UF = "SC", TipoConta = 5 }, new { ID = 21, Codigo = "T21", Nome = "Transp 21", UF = "PR", TipoConta = 5 });
            _ambiente.Tabela(Base, "Vendedores", new { ID = 1, Codigo = "V1", Nome = "Vend 1" }, new { ID = 2, Codigo = "V2", Nome = "Vend 2" });
            _ambiente.Tabela(Base, "Produtos", new[] { 7, 9, 12 }.Select(i => (object)new { ID = i, Codigo = "P" + i, Nome = "Produto " + i, Cadastro = 2 }).ToArray());
            _ambiente.Tabela(Base, "Servicos", new { ID = 8, Codigo = "S8", Nome = "Servico 8", Cadastro = 2 });
            _ambiente.Tabela(Base, "ItensGrade", new { ID = 1, Codigo = "AZ", Descricao = "Azul", Grade = 1 });
            _ambiente.Tabela(Base, "Estados", new { ID = 1, UF = "PR" }, new { ID = 3, UF = "SC" });
            _ambiente.Tabela(Base, "Municipios", new { Id = 1, Nome = "Joinville", UF = "SC" }, new { Id = 2, Nome = "Curitiba", UF = "PR" });
            _ambiente.Tabela(Base, "Permissoes", new { Usuario = 2, Permissao = 71031 });
            // No records, so each test starts with no saved filter and reads the defaults, such as
            // Anual.
            _ambiente.Tabela(Base, "FiltrosGravados");
            // O1 is pending and its validity ended yesterday. O2 is approved for 300 and rejected
            // for 100 out of 400, and it sells service 8. O3 is a year old and approved for its
            // whole 200, which fills the previous period.
            _ambiente.Tabela(Base, "Orcamentos",
                new { DataEmissao = HojeU, DataValidade = Data(Hoje.AddDays(-1)), ChaveOrcamento = 1, Status = 0, CodigoOrcamento = "O1", Cliente = cliente(10), ValorTotalPendente = 100, ValorTotal = 100, ListaVendedor = new[] { 1 }, ListaItem = new[] { item(100, 7, true, 1) } },
                new { DataEmissao = HojeU, DataValidade = Data(Hoje.AddDays(10)), ChaveOrcamento = 2, Status = 1, CodigoOrcamento = "O2", Cliente = cliente(11), ValorTotalAprovado = 300, ValorTotalReprovado = 100, ValorTotal = 400, ListaVendedor = new[] { 2 }, ListaItem = new[] { item(400, 8, false) } },
                new { DataEmissao = AnoPassado, DataValidade = AnoPassado, ChaveOrcamento = 3, Status = 1, CodigoOrcamento = "O3", Cliente = cliente(10), ValorTotalAprovado = 200, ValorTotal = 200 });
            // P1 (1000) was invoiced 4 days after it was issued today. P2 (500) was due yesterday
            // and is not invoiced. P3 (300) is due in 5 days. P4 (800) was issued a year ago and
            // invoiced 2 days later.
            _ambiente.Tabela(Base, "Pedidos",
                new { ValorTotalPedido = 1000, ValorTotalFaturado = 1000, DataEntrega = HojeU, DataEmissao = HojeU, DataHoraFaturamento = Hoje.AddDays(4).ToString("s"), ChavePedido = 1, CodigoPedido = "P1", StatusPedido = 5, Cliente = cliente(10) },
                new { ValorTotalPedido = 500, DataEntrega = Data(Hoje.AddDays(-1)), DataEmissao = HojeU, DataHoraFaturamento = "", ChavePedido = 2, CodigoPedido = "P2", StatusPedido = 4, Cliente = cliente(11) },
                new { ValorTotalPedido = 300, DataEntrega = Data(Hoje.AddDays(5)), DataEmissao = HojeU, DataHoraFaturamento = "", ChavePedido = 3, CodigoPedido = "P3", StatusPedido = 3, Cliente = cliente(10) },
                new { ValorTotalPedido = 800, ValorTotalFaturado = 800, DataEntrega = AnoPassado, DataEmissao = AnoPassado, DataHoraFaturamento = Hoje.AddYears(-1).AddDays(2).ToString("s"), ChavePedido = 4, CodigoPedido = "P4", StatusPedido = 5, Cliente = cliente(10) });
            object nota(uint data, uint cli, object[] produtos, object[] servicos, decimal total) => new { DataEmissao = data, ValorTotalNotaFiscal = total, Cliente = cliente(cli), ListaItemProduto = produtos, ListaItemServico = servicos, ListaVendedor = new[] { cli == 10 ? 1 : 2 } };
            // Today client 10's note of 700 has 600 of product 7 and 100 of service 8, and client
            // 11's note of 300 has 200 of product 7 and 100 of product 9. A year ago client 10
            // bought 400 of product 7 and 50 of product 12.
            _ambiente.Tabela(Base, "NotasFiscaisRanking",
                nota(HojeU, 10, new[] { new { ValorTotal = 600, PonteiroProdutoServico = 7, EhProduto = true, QuantidadeEstoque = 10, ValorUltimaVenda = 50, AbreviaturaUnidadeMedida = "UN", DataUltimaVenda = HojeU } }, new[] { item(100, 8, false) }, 700),
                nota(HojeU, 11, new[] { item(200, 7), item(100, 9) }, new object[0], 300),
                nota(AnoPassado, 10, new[] { item(400, 7), new { ValorTotal = 50, PonteiroProdutoServico = 12, EhProduto = true, QuantidadeEstoque = 3, ValorUltimaVenda = 10, AbreviaturaUnidadeMedida = "CX", DataUltimaVenda = AnoPassado } }, new object[0], 450));
            object custo(decimal venda, decimal valorCusto, uint produto) => new { ValorTotalItemComDesconto = venda, ValorTotalCalculoMargem = valorCusto, PonteiroProduto = produto };
            object nf(uint data, uint cli, uint transp, uint mun, decimal cotado, decimal cte, params object[] itens) => new { DataEmissaoNF = data, PonteiroCliente = cli, PonteiroTransportadora = transp,
                PonteiroMunicipioDestino = mun, ValorFreteCotado = cotado, ValorFreteCTe = cte, TemCTe = cte > 0 ? 1 : 0, ListaPonteiroVendedor = new[] { cli == 10 ? 1 : 2 }, ListaItensProduto = itens };
            // Today there are two notes to client 10 by carrier 20 into Joinville (SC): one quoted
            // at 100 with a CT-e of 130, one quoted at 100 with a CT-e of 90. There is also one
            // note to client 11 by carrier 21 into Curitiba (PR), quoted at 300 with no CT-e. Each
            // item pairs a sale with its cost.
            _ambiente.Tabela(Base, "NotasFiscaisFaturamento", nf(HojeU, 10, 20, 1, 100, 130, custo(1000, 600, 7)), nf(HojeU, 11, 21, 2, 300, 0, custo(500, 400, 9), custo(100, 0, 7)),
                nf(HojeU, 10, 20, 1, 100, 90, custo(200, 100, 7)), nf(AnoPassado, 10, 20, 1, 50, 50, custo(1000, 800, 7)));
            _ambiente.Tabela(Base, "FluxosAcompanhamentoPedido", new { ID = 1, Codigo = "F1", Descricao = "Fluxo 1" }, new { ID = 2, Codigo = "F2", Descricao = "Fluxo 2" });
            _ambiente.Tabela(Base, "ProcessosAcompanhamentoPedido", new { ID = 1, Codigo = "PR1", Descricao = "Proc 1" }, new { ID = 2, Codigo = "PR2", Descricao = "Proc 2" });
            object ap(DateTime data, uint processo, uint tempo, bool itemPedido = false) => new { Data = Data(data), Item = itemPedido, PonteiroProdutoServico = 7, EhProduto = true, Fluxo = 1, Processo = processo, Situacao = "S1", PrazoEmMinutos = 60, TempoEmMinutos = tempo };
            // Flow 1, situation S1, each entry with a 60-minute limit. Today process 1 took 30 and
            // 90 minutes and process 2 took 120 on an order item. Forty days ago process 1 took
            // 60.
            _ambiente.Tabela(Base, "ApontamentosAcompanhamentoPedido", ap(Hoje, 1, 30), ap(Hoje, 1, 90), ap(Hoje, 2, 120, true), ap(Hoje.AddDays(-40), 1, 60));
        }

        /// <summary>
        /// Logs the user in if needed, then sends GET, or the given method, to v1/cards/ plus the
        /// route, with the body as JSON when there is one.
        /// </summary>
        private HttpResponseMessage Resposta(string rota, string usuario = "ADMIN", string senha = "senha1", HttpMethod metodo = null, object corpo = null)
        {
            if (!_tokens.ContainsKey(usuario))
                _tokens[usuario] = _ambiente.Login(Base, usuario, senha).Token;
            HttpRequestMessage requisicao = new HttpRequestMessage(metodo ?? HttpMethod.Get, "v1/cards/" + rota) { Content = corpo == null ? null : JsonContent.Create(corpo) };
            return _ambiente.Cliente(_tokens[usuario]).SendAsync(requisicao).Result;
        }

        private JsonElement Get(string rota, string usuario = "ADMIN", string senha = "senha1")
        {
            HttpResponseMessage resposta = Resposta(rota, usuario, senha);
            Assert.Equal(HttpStatusCode.OK, resposta.StatusCode);
            return resposta.Content.ReadFromJsonAsync<JsonElement>().Result;
        }

        private void Patch(string rota, object corpo)
        {
            Assert.Equal(HttpStatusCode.OK, Resposta(rota, metodo: HttpMethod.Patch, corpo: corpo).StatusCode);
        }

        private static string[] Lista(JsonElement lista, string campo) => lista.EnumerateArray().Select(e => e.GetProperty(campo).ToString()).ToArray();

        [Fact]
        public void Orcamentos_por_situacao_com_totais_e_o_periodo_anterior()
        {
            // The current period holds O1 and O2, so the quantity is 2 and the value 100 + 400 =
            // 500. Aprovado is O2's 300 and Reprovado its 100. One budget is expired: O1.
            JsonElement card = Get("orcamentos");
            Assert.Equal(new[] { "Pendente", "Descartado", "Reprovado", "Aprovado" }, Lista(card.GetProperty("itens"), "titulo"));
            Assert.Equal(new[] { "100,00", "0,00", "100,00", "300,00" }, Lista(card.GetProperty("itens"), "valor"));
            // Aprovado badge: one budget, and 300 of 500 is 60%.
            Assert.Equal("1|60,00", card.GetProperty("itens")[3].GetProperty("badge").GetProperty("valor") + "|" + card.GetProperty("itens")[3].GetProperty("badge").GetProperty("porcentagem"));
            Assert.Equal(("2", "500,00", "1"), (card.GetProperty("totais").GetProperty("quantidade").GetString(), card.GetProperty("totais").GetProperty("valor").GetString(), card.GetProperty("expirados").GetString()));
            // Average price is 500 / 2 = 250, against O3's 200. Conversion is 300 / 500 = 60%,
            // against 200 / 200 = 100%.
            Assert.Equal(new[] { "250,00", "200,00", "60,00", "100,00" }, new[] { "precoMedio", "precoMedioAnterior", "conversao", "conversaoAnterior" }.Select(p => card.GetProperty(p).GetString()));

            // Seller 1 and category 1 each leave only O1 (100). Grade item 2 matches nothing,
            // since O1 sells product 7 in grade item 1. Service 8 leaves O2 (400).
            Assert.Equal("100,00", Get("orcamentos?Vendedores=1").GetProperty("totais").GetProperty("valor").GetString());
            Assert.Equal("100,00", Get("orcamentos?Cliente.Categorias1=1").GetProperty("totais").GetProperty("valor").GetString());
            Assert.Equal("0", Get("orcamentos?Produtos[0].PonteiroProduto=7&Produtos[0].PonteiroItemGrade1=2").GetProperty("totais").GetProperty("quantidade").GetString());
            Assert.Equal("400,00", Get("orcamentos?Servicos=8").GetProperty("totais").GetProperty("valor").GetString());

            JsonElement detalhado = Get("orcamentos/detalhado");
            Assert.Equal(("Cliente 10", "Vencido", "Orçamento O1"), (detalhado.GetProperty("conteudo")[0].GetProperty("titulo").GetString(),
                detalhado.GetProperty("conteudo")[0].GetProperty("status").GetString(), detalhado.GetProperty("conteudo")[0].GetProperty("descricao1").GetString()));
            // The detailed list shows O2's total, 400, not the approved 300.
            Assert.Equal(new[] { "400,00" }, Lista(Get("orcamentos/detalhado?Situacao=Aprovado").GetProperty("conteudo"), "valor"));
        }

        [Fact]
        public void Filtro_e_grafico_do_orcamento_sao_gravados_e_lidos_com_os_codigos()
        {
            // Read before anything is saved, so this is the default.
            Assert.Equal("Anual", Get("orcamentos/filtro").GetProperty("periodo").GetString());
            Patch("orcamentos/configurargrafico", new { exibirGrafico = true, tipoGrafico = "Rosca" });
            Patch("orcamentos/filtro", new { Periodo = "Mensal", Vendedores = new[] { 1 }, Cliente = new { Clientes = new[] { 10 } }, Produtos = new[] { new { PonteiroProduto = 7, PonteiroItemGrade1 = 1 } } });
            // This read's query settings show up in the detailed filter below, next to the period
            // that the card filter patch above saved.
            Get("orcamentos/detalhado?Situacao=Aprovado&Ordenacao=MaiorValor&QtdItens=5");

            JsonElement filtro = Get("orcamentos/detalhado/filtro");
            Assert.Equal(("Mensal", "Aprovado", "MaiorValor", 5), (filtro.GetProperty("periodo").GetString(), filtro.GetProperty("situacao").GetString(),
                filtro.GetProperty("ordenacao").GetString(), filtro.GetProperty("qtdItens").GetInt32()));
            // The pointers come back as codes: seller 1 is V1, client 10 is C10, product 7 is P7
            // and grade item 1 is AZ.
            JsonElement codigos = Get("orcamentos/filtro").GetProperty("codigosFiltro");
            Assert.Equal(("V1", "C10", "P7", "AZ"), (codigos.GetProperty("codigoVendedor")[0].GetString(), codigos.GetProperty("codigoCliente")[0].GetString(),
                codigos.GetProperty("codigoProduto")[0].GetProperty("codigo").GetString(), codigos.GetProperty("codigoProduto")[0].GetProperty("codigoItemGrade1").GetString()));
            JsonElement grafico = Get("orcamentos/configurargrafico");
            Assert.True(grafico.GetProperty("exibirGrafico").GetBoolean());
            Assert.Equal("Rosca", grafico.GetProperty("tipoGrafico").GetString());
        }

        [Fact]
        public void Pedidos_com_atrasos_ciclo_conversao_e_paginas()
        {
            JsonElement card = Get("pedidos");
            // One order is late (P2). The cycle is 4 days for P1 against 2 for P4. Conversion is
            // 1000 invoiced out of 1000 + 500 + 300 = 1800 ordered, which is 55,56%.
            Assert.Equal(("1", 4, 2, "55,56"), (card.GetProperty("atrasados").GetString(), card.GetProperty("tempoCiclo").GetInt32(), card.GetProperty("tempoCicloAnterior").GetInt32(), card.GetProperty("conversao").GetString()));
            JsonElement atendido = card.GetProperty("pedidos")[4];
            Assert.Equal(("Atendido", "1", "1.000,00"), (atendido.GetProperty("titulo").GetString(), atendido.GetProperty("valor").GetString(), atendido.GetProperty("badge").GetProperty("valor").GetString()));

            Assert.Equal(new[] { "Atrasado" }, Lista(Get("pedidos/detalhado").GetProperty("conteudo"), "status"));
            // Today's three orders by value are 1000, 500 and 300. With two per page, page 2 holds
            // only 300, giving 3 items, 2 pages and no next page.
            JsonElement pagina = Get("pedidos/detalhado?Situacao=Todos&Ordenacao=MaiorValor&QtdItens=2&NumPagina=2");
            Assert.Equal(new[] { "300,00" }, Lista(pagina.GetProperty("conteudo"), "valor"));
            Assert.Equal((3, 2, false), (pagina.GetProperty("paginacao").GetProperty("totalItens").GetInt32(), pagina.GetProperty("paginacao").GetProperty("totalPaginas").GetInt32(),
                pagina.GetProperty("paginacao").GetProperty("temProxima").GetBoolean()));
            Assert.Equal("Todos", Get("pedidos/detalhado/filtro").GetProperty("situacao").GetString());
        }

        [Fact]
        public void Tela_de_movimento_segue_a_permissao_do_usuario()
        {
            // JOSE holds only 71031, and the budget screen is open to him. The order screen, id
            // 71032, has no row for him and answers Permissao. ADMIN, a supervisor with no rows,
            // gets Nenhum.
            Assert.Equal("Nenhum", Get("orcamentos/config/movimentos", "JOSE", "senha2").GetProperty("accessLock").GetString());
            JsonElement tela = Get("pedidos/config/movimentos", "JOSE", "senha2");
            Assert.Equal((71032u, "Permissao"), (tela.GetProperty("id").GetUInt32(), tela.GetProperty("accessLock").GetString()));
            Assert.Equal("Nenhum", Get("pedidos/config/movimentos").GetProperty("accessLock").GetString());
        }

        [Fact]
        public void Rankings_com_participacao_comparacao_e_o_filtro_da_ultima_leitura()
        {
            JsonElement card = Get("rankings");
            // Today's notes add up to 700 + 300 = 1000.
            Assert.Equal("1.000,00", card.GetProperty("totalVendas").GetString());
            JsonElement[] grupos = card.GetProperty("itens").EnumerateArray().ToArray();
            // Product 7 sold 600 + 200 = 800, which is 80% of 1000. Product 9 sold 100, which is
            // 10%. The next group lists the two in reverse order, and the third ranks client 10
            // (700) above client 11 (300).
            Assert.Equal(new[] { "Produto 7", "Produto 9" }, Lista(grupos[0].GetProperty("conteudo"), "label"));
            Assert.Equal(new[] { "80,00", "10,00" }, Lista(grupos[0].GetProperty("conteudo"), "percentual"));
            Assert.Equal(new[] { "Produto 9", "Produto 7" }, Lista(grupos[1].GetProperty("conteudo"), "label"));
            Assert.Equal(new[] { "Cliente 10", "Cliente 11" }, Lista(grupos[2].GetProperty("conteudo"), "label"));
            // Product 12 sold only a year ago, so it sits in the no-sales group with the unit of
            // that last sale.
            JsonElement semVendas = grupos[3].GetProperty("conteudo")[0];
            Assert.Equal(("Produto 12", "CX"), (semVendas.GetProperty("label").GetString(), semVendas.GetProperty("ultimaVenda").GetProperty("unidadeMedida").GetString()));

            JsonElement detalhado = Get("rankings/detalhado");
            // A year ago product 7 sold 400, so 800 is a 100% rise. Product 9 had no sales then,
            // so both of its values are 0.
            Assert.Equal(new[] { "400,00", "0,00" }, Lista(detalhado.GetProperty("conteudoDetalhado"), "valorComparacao"));
            Assert.Equal(new[] { "100,00", "0,00" }, Lista(detalhado.GetProperty("conteudoDetalhado"), "variacao"));
            // Drops the first six characters, which leaves the year of a day/month/year date.
            Assert.Equal(Hoje.AddYears(-1).Year.ToString(), detalhado.GetProperty("periodos").GetProperty("periodoComparadoInicial").GetString()[6..]);

            Assert.Equal(new[] { "Servico 8" }, Lista(Get("rankings?TipoRanking=MaisVendidos&EhProduto=false&Vendedores=1").GetProperty("itens")[0].GetProperty("conteudo"), "label"));
            // Holds the settings of the previous card read, query included, with seller 1 shown as
            // V1.
            JsonElement filtro = Get("rankings/detalhado/filtro");
            Assert.Equal(("MaisVendidos", false, "V1"), (filtro.GetProperty("tipoRanking").GetString(), filtro.GetProperty("ehProduto").GetBoolean(),
                filtro.GetProperty("codigosFiltro").GetProperty("codigoVendedor")[0].GetString()));
        }

        [Fact]
        public void Cotacao_de_frete_por_UF_por_quantidade_auditoria_e_filtro_lido_inteiro()
        {
            // PR is the single quote of 300 and SC the two quotes of 100. Out of 500, that gives
            // 60% and 40%.
            JsonElement uf = Get("cotacaofrete").GetProperty("itens");
            Assert.Equal(new[] { "PR", "SC" }, Lista(uf, "uf"));
            Assert.Equal(new[] { "300,00|60,00", "200,00|40,00" }, uf.EnumerateArray().Select(i => i.GetProperty("valor") + "|" + i.GetProperty("percentual")));
            // By count, PR has 1 of 3 notes (33,33%) and SC has 2 (66,67%). Ascending order puts
            // PR first.
            Assert.Equal(new[] { "PR|33,33", "SC|66,67" }, Get("cotacaofrete?TipoTotalizacao=Quantidade&TipoOrdenacao=Ascendente").GetProperty("itens").EnumerateArray()
                .Select(i => i.GetProperty("uf") + "|" + i.GetProperty("percentual")));
            // Only notes with a CT-e count. Carrier T20 paid 130 and 90 against quotes of 100
            // each, a difference of 30 - 10 = 20, which is 10% of the 200 quoted.
            JsonElement auditoria = Get("cotacaofrete?TipoAnalise=Auditoria").GetProperty("itens");
            Assert.Equal(new[] { "T20|2|20,00|10,00" }, auditoria.EnumerateArray().Select(i => $"{i.GetProperty("chave")}|{i.GetProperty("quantidade")}|{i.GetProperty("valor")}|{i.GetProperty("percentual")}"));
            Assert.Empty(Get("cotacaofrete?PeriodoInicial=2000-01-01&PeriodoFinal=2000-12-31").GetProperty("itens").EnumerateArray());

            string dia = Hoje.ToString("yyyy-MM-dd");
            // Only client 11's note by carrier 21 is left. The next read shows all these settings
            // saved.
            Assert.Single(Get($"cotacaofrete?TipoAnalise=Transportadora&Clientes=11&Transportadoras=21&PeriodoInicial={dia}&QtdItens=5").GetProperty("itens").EnumerateArray());
            JsonElement filtro = Get("cotacaofrete/filtro");
            Assert.Equal(("Transportadora", dia, 5, "C11", "T21"), (filtro.GetProperty("tipoAnalise").GetString(), filtro.GetProperty("periodoInicial").GetString(), filtro.GetProperty("qtdItens").GetInt32(),
                filtro.GetProperty("codigosClientes")[0].GetString(), filtro.GetProperty("codigosTransportadoras")[0].GetString()));
        }

        [Fact]
        public void Margem_por_mes_por_produto_comparada_e_filtro_lido_inteiro()
        {
            JsonElement card = Get("margemvendas");
            // The expected 35,29% is (1700 - 1100) / 1700, from sales of 1000, 500 and 200 at
            // costs of 600, 400 and 100. It leaves out the 100 sale with cost 0; counting it would
            // give 700 / 1800 = 38,89%.
            Assert.Equal(new[] { Hoje.ToString("MM'/'yyyy") + "|35,29" }, card.GetProperty("itens").EnumerateArray().Select(i => i.GetProperty("chave") + "|" + i.GetProperty("percentual")));
            Assert.Equal("35,29", card.GetProperty("media").GetString());

            JsonElement produtos = Get("margemvendas?TipoAnalise=Produtos&Comparar=true");
            // P9 is (500 - 400) / 500 = 20%. P7 is (1200 - 700) / 1200 = 41,67%. The comparison is
            // P7's sale of 1000 at cost 800 a year ago, 20%.
            Assert.Equal(new[] { "P9|20,00", "P7|41,67" }, produtos.GetProperty("itens").EnumerateArray().Select(i => i.GetProperty("chave") + "|" + i.GetProperty("percentual")));
            Assert.Equal(new[] { "P7|20,00" }, produtos.GetProperty("itensComparacao").EnumerateArray().Select(i => i.GetProperty("chave") + "|" + i.GetProperty("percentual")));
            // Product 9 was sold only to client 11, whose seller is 2.
            Assert.Equal(new[] { "V2" }, Lista(Get("margemvendas?TipoAnalise=Vendedores&Produtos[0].PonteiroProduto=9&TipoOrdenacao=Descendente").GetProperty("itens"), "chave"));

            JsonElement filtro = Get("margemvendas/filtro");
            Assert.Equal(("Vendedores", "Descendente", "P9"), (filtro.GetProperty("tipoAnalise").GetString(), filtro.GetProperty("tipoOrdenacao").GetString(),
                filtro.GetProperty("codigosProdutos")[0].GetProperty("codigo").GetString()));
        }

        [Fact]
        public void Processos_comerciais_por_situacao_agrupados_e_no_periodo()
        {
            JsonElement situacoes = Get("processoscomerciais").GetProperty("situacoes");
            // Process 1 has two entries today: 30 minutes, on time, and 90, late by 30. That gives
            // 50%, a mean time of 60 and 30 minutes late. Process 2's single 120 is late, so 0%.
            // The entry from 40 days ago does not count here.
            Assert.Equal(new[] { "Proc 2|0,00|1", "Proc 1|50,00|2" }, situacoes.EnumerateArray().Select(s => $"{s.GetProperty("descricaoProcesso")}|{s.GetProperty("performance")}|{s.GetProperty("quantidadeSituacoes")}"));
            Assert.Equal((60u, 30u, 30u), (situacoes[1].GetProperty("tempoMedioApontamentoEmMinutos").GetUInt32(), situacoes[1].GetProperty("tempoMedioAtrasoEmMinutos").GetUInt32(),
                situacoes[1].GetProperty("tempoTotalAtrasoEmMinutos").GetUInt32()));

            // Grouping by situation joins today's three S1 entries. One on time out of three is
            // 33,33%. Two are late, by 30 and 60, a mean of 45.
            JsonElement agrupado = Get("processoscomerciais?AgruparSituacoesDeProcessosDiferentes=true").GetProperty("situacoes")[0];
            Assert.Equal(("33,33", 2u, 45u), (agrupado.GetProperty("performance").GetString(), agrupado.GetProperty("quantidadeSituacoesAtrasadas").GetUInt32(), agrupado.GetProperty("tempoMedioAtrasoEmMinutos").GetUInt32()));
            Assert.Empty(Get("processoscomerciais?TipoAcompanhamento=Itens&Produtos=9").GetProperty("situacoes").EnumerateArray());
            // Tracking orders leaves out the item entry. A period starting 45 days ago takes in
            // the entry from 40 days ago, which gives 3.
            Assert.Equal(3u, Get($"processoscomerciais?TipoAcompanhamento=Pedidos&TipoPeriodo=Personalizado&PeriodoInicial={Hoje.AddDays(-45):yyyy-MM-dd}&Fluxos=1")
                .GetProperty("situacoes")[0].GetProperty("quantidadeSituacoes").GetUInt32());

            JsonElement filtro = Get("processoscomerciais/filtro");
            Assert.Equal(("Pedidos", "F1", Hoje.AddDays(-45).ToString("yyyy-MM-dd")), (filtro.GetProperty("tipoAcompanhamento").GetString(), filtro.GetProperty("codigosFluxos")[0].GetString(),
                filtro.GetProperty("periodoInicial").GetString()));
        }

        [Fact]
        public void Consultas_de_fluxos_e_processos_de_acompanhamento()
        {
            // With one item per page, F2 is alone on page 2, the last page.
            JsonElement pagina = Get("comercial/fluxosacompanhamentopedido?QtdItens=1&NumPagina=2&IncluirCabecalho=true");
            Assert.Equal(new[] { "F2" }, Lista(pagina.GetProperty("conteudo"), "codigo"));
            Assert.False(pagina.GetProperty("paginacao").GetProperty("temProxima").GetBoolean());
            Assert.Equal(2, pagina.GetProperty("cabecalho").GetArrayLength());
            Assert.Equal(new[] { "PR2" }, Lista(Get("comercial/processosacompanhamentopedido?Filtro=proc 2").GetProperty("conteudo"), "codigo"));
            // The code f1 finds F1. An unknown code still answers 200, with id 0.
            Assert.Equal("Fluxo 1", Get("comercial/fluxosacompanhamentopedido/existe?codigo=f1").GetProperty("descricao").GetString());
            Assert.Equal(0, Get("comercial/processosacompanhamentopedido/existe?codigo=PR9").GetProperty("id").GetInt32());
        }
    }
}
