/*
 * Integration tests for the accounting card endpoints under v1/cards: DRE totals and comparisons,
 * followed accounts, accounts with atypical balances, economic-analysis formulas and configuration
 * screens. xUnit builds a new instance for each test, so the constructor seeds the AmbienteTeste
 * tables of EMPRESA_TESTE, plus one table of EMPRESA_VELHA, before every test. Each test then
 * calls Resposta, which logs a user in once and caches the token, or Json, which also requires
 * status 200 and parses the body. Expected values are traced by hand from the seeded cents, so
 * changing a seed row means redoing the sums in the assertions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using WKBancoDados;
using Xunit;

namespace ELDETEC.Radar.API.Tests
{
    /// <summary>
    /// Tests in the Radar collection share the AmbienteTeste fixture and are not run in parallel
    /// with one another.
    /// </summary>
    [Collection("Radar")]
    public class CardsContabilControllerTests
    {
        /// <summary>
        /// Database used by every login and by most seeded tables; EMPRESA_VELHA is seeded only so
        /// the multi-company test has a second company.
        /// </summary>
        private const string Base = "EMPRESA_TESTE";
        private readonly AmbienteTeste _ambiente;
        /// <summary>
        /// Bearer tokens keyed by user name and filled lazily by Resposta; the cache lives only as
        /// long as this instance, so for one test.
        /// </summary>
        private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();

        public CardsContabilControllerTests(AmbienteTeste ambiente)
        {
            _ambiente = ambiente;
            // Given no rows, so a test that reads a filter it has not saved gets the defaults, as
            // the JOSE assertions expect.
            _ambiente.Tabela(Base, "FiltrosGravados");
            // Branch 1 is active and branch 2 inactive; every expected total below leaves out
            // branch 2 values, such as the 99999,00 Receita entry.
            _ambiente.Tabela(Base, "Filiais", new { Id = 1, Codigo = "01", Descricao = "Matriz", Pai = 0, Ativa = true }, new { Id = 2, Codigo = "02", Descricao = "Filial", Pai = 1, Ativa = false });
            // Amounts are in cents, so 100_00 is 100,00. Receita and Resultado are level 1 and
            // Vendas level 2, and Receita carries a 2025 month for the year-over-year comparisons.
            _ambiente.Tabela(Base, "SaldoDRE",
                Linha(1, 1, "Receita", (1, Mes(2025, 1), 100_00), (1, Mes(2026, 1), 1000_00), (1, Mes(2026, 2), 2000_00), (1, Mes(2026, 3), 4000_00), (2, Mes(2026, 1), 99999_00)),
                Linha(2, 2, "Vendas", (1, Mes(2026, 1), 500_00)),
                Linha(3, 1, "Resultado", (1, Mes(2026, 1), -300_00), (1, Mes(2026, 2), -50_00)));
            // A second company with 700,00 in January 2026, which appears only when the
            // multi-company option is on.
            _ambiente.Tabela("EMPRESA_VELHA", "SaldoDRE", Linha(1, 1, "Receita", (1, Mes(2026, 1), 700_00)));
            // Margem rows mix two CNPJ roots and periodicities 3 and 1; the monthly sums in the
            // tests add up only from the Periodo 3 rows and the annual one only from the Periodo 1
            // row. Giro divides by an item that is zero.
            _ambiente.Tabela(Base, "AnaliseEconomico",
                Formula(1, "Margem", "[L] / [R] * 100", new[] { "L", "R" },
                    ("111", 3, Mes(2026, 1), new long[] { 100_00, 1000_00 }), ("111", 3, Mes(2026, 2), new long[] { 300_00, 1000_00 }),
                    ("111", 3, Mes(2025, 1), new long[] { 50_00, 1000_00 }), ("111", 1, Mes(2026, 1), new long[] { 999_00, 1000_00 }),
                    ("222", 3, Mes(2026, 1), new long[] { 100_00, 2000_00 })),
                Formula(2, "Giro", "[R] / [Z]", new[] { "R", "Z" }, ("111", 3, Mes(2026, 1), new long[] { 1000_00, 0 })));
        }

        /// <summary>
        /// Turns the first day of a month into the 16-bit date form BancoDados uses, so seed dates
        /// line up with the month filters in the query strings.
        /// </summary>
        private static ushort Mes(int ano, int mes) => BancoDados.DataParaUInt16(new DateTime(ano, mes, 1));

        /// <summary>
        /// Builds one SaldoDRE row; the (branch, month, cents) tuples are grouped by branch into
        /// FilialValoresDRE, so a branch listed twice gets one entry holding both months.
        /// </summary>
        private static object Linha(uint posicao, uint nivel, string nome, params (uint Filial, ushort Data, long Valor)[] valores) => new
        {
            PosicaoConta = posicao,
            NivelConta = nivel,
            NomePlanoAlternativo = nome,
            FilialValoresDRE = valores.GroupBy(v => v.Filial).Select(g => new { PonteiroFilial = g.Key, ValoresDatasDRE = g.Select(v => new { v.Valor, v.Data }) })
        };

        /// <summary>
        /// Builds one AnaliseEconomico row whose item codes match the names used inside the
        /// expression; data tuples are nested by root, then period, then month, and each month's
        /// Itens array is positional, first value for the first item (L = 100_00, R = 1000_00 in
        /// the first Margem month).
        /// </summary>
        private static object Formula(uint id, string nome, string expressao, string[] itens, params (string Raiz, uint Periodo, ushort Data, long[] Itens)[] datas) => new
        {
            PonteiroFormula = id,
            Descricao = nome,
            Complemento = "%",
            Expressao = expressao,
            ListaDadosItemFormula = itens.Select(i => new { CodigoItem = i, NomeConta = "Conta " + i, ClassificacaoConta = "3." + i }),
            ListaDadosFilialPeriodo = datas.GroupBy(d => d.Raiz).Select(r => new
            {
                RaizCnpj = r.Key,
                ListaDadosPeriodoValor = r.GroupBy(d => d.Periodo).Select(p => new
                {
                    Periodo = p.Key,
                    ListaDadosDataValor = p.Select(d => new { d.Data, ListaDadosValorItem = d.Itens.Select(v => new { ValorItem = v }) })
                })
            })
        };

        /// <summary>
        /// Logs the user in on first use and reuses the cached token afterwards; ADMIN uses senha1
        /// and any other user senha2. It blocks on Result and checks no status, so tests use it
        /// directly when they expect an error code.
        /// </summary>
        private HttpResponseMessage Resposta(string usuario, string rota)
        {
            if (!_tokens.ContainsKey(usuario))
                _tokens[usuario] = _ambiente.Login(Base, usuario, usuario == "ADMIN" ? "senha1" : "senha2").Token;
            return _ambiente.Cliente(_tokens[usuario]).GetAsync("v1/cards/" + rota).Result;
        }

        /// <summary>
        /// Requires 200 before parsing, so a wrong status fails here rather than later as a missing
        /// property.
        /// </summary>
        private JsonElement Json(string usuario, string rota)
        {
            HttpResponseMessage resposta = Resposta(usuario, rota);
            Assert.Equal(HttpStatusCode.OK, resposta.StatusCode);
            return resposta.Content.ReadFromJsonAsync<JsonElement>().Result;
        }

        /// <summary>
        /// Reads one field from every element of a JSON array as text; ToString also turns numbers
        /// and booleans into text, giving "True" or "False" for booleans.
        /// </summary>
        private static string[] Textos(JsonElement lista, string campo) => lista.EnumerateArray().Select(e => e.GetProperty(campo).ToString()).ToArray();

        [Fact]
        public void DRE_soma_as_filiais_ativas_nos_meses_ate_o_nivel_e_grava_o_filtro_do_usuario()
        {
            // Level 1 over January and February 2026: Receita 1000,00 + 2000,00 = 3000,00 and
            // Resultado -300,00 + -50,00 = -350,00; Vendas is level 2 and is left out.
            JsonElement dados = Json("ADMIN", "dre?Nivel=1&PeriodoInicial=2026-01-01&PeriodoFinal=2026-02-28").GetProperty("dados");

            Assert.Equal(new[] { "Receita", "Resultado" }, Textos(dados, "label"));
            Assert.Equal(new[] { "3.000,00", "-350,00" }, Textos(dados, "valor"));
            // maxValor is the largest value of the whole list, not of the row: row 1 (Resultado)
            // still carries Receita's 3.000,00.
            Assert.Equal("3.000,00", dados[1].GetProperty("maxValor").GetString());
            // Reading dre/filtro after the query shows the request was saved, with the final day
            // 2026-02-28 brought back to the first of its month.
            JsonElement gravado = Json("ADMIN", "dre/filtro");
            Assert.Equal((1u, "2026-01-01", "2026-02-01"), (gravado.GetProperty("nivel").GetUInt32(), gravado.GetProperty("periodoInicial").GetString(), gravado.GetProperty("periodoFinal").GetString()));
            // JOSE has saved nothing, so this is the default filter of the detailed DRE: level 2,
            // January to March 2026, compared with the same months of 2025.
            JsonElement padrao = Json("JOSE", "dre/detalhado/filtro");
            Assert.Equal(new[] { "2", "2026-01-01", "2026-03-01", "2025-01-01", "2025-03-01" },
                new[] { "nivel", "periodoInicial", "periodoFinal", "periodoInicialComparado", "periodoFinalComparado" }.Select(c => padrao.GetProperty(c).ToString()));
            // 2 is the deepest NivelConta among the seeded SaldoDRE rows.
            Assert.Equal(2u, Json("JOSE", "dre/max-nivel").GetUInt32());
        }

        [Fact]
        public void DRE_periodos_anual_padrao_e_invertido()
        {
            // Annual periodicity accepts an end date before the start; 100,00 matches Receita's
            // only 2025 month and none of its 2026 months.
            Assert.Equal("100,00", Json("ADMIN", "dre?Nivel=1&Periodo=Anual&PeriodoInicial=2026-01-01&PeriodoFinal=2025-06-01").GetProperty("dados")[0].GetProperty("valor").GetString());
            // With no parameters the sum is 1000,00 + 2000,00 + 4000,00 = 7000,00, Receita's 2026
            // months in the active branch.
            Assert.Equal("7.000,00", Json("ADMIN", "dre").GetProperty("dados")[0].GetProperty("valor").GetString());
            // A monthly range that ends before it starts is rejected with 400.
            Assert.Equal(HttpStatusCode.BadRequest, Resposta("ADMIN", "dre?PeriodoInicial=2026-03-01&PeriodoFinal=2026-01-01").StatusCode);
        }

        [Fact]
        public void DRE_detalhado_compara_com_o_ano_anterior_e_o_grafico_da_conta_vai_mes_a_mes()
        {
            // January 2026 against January 2025: Receita 1000,00 against 100,00 gives a difference
            // of 900,00 and a variation of 900 / 100 × 100 = 900,00 percent.
            JsonElement dados = Json("ADMIN", "dre/detalhado?PeriodoInicial=2026-01-01&PeriodoFinal=2026-01-31").GetProperty("dados");

            Assert.Equal(new[] { "1.000,00", "100,00", "900,00", "900,00" }, new[] { "valor", "valorComparacao", "diferenca", "variacao" }.Select(c => dados[0].GetProperty(c).GetString()));
            // Vendas has no 2025 value, and its variation comes out as 0,00.
            Assert.Equal((2u, "0,00"), (dados[1].GetProperty("posicaoConta").GetUInt32(), dados[1].GetProperty("variacao").GetString()));
            // Chart of account 1 returns two series, the chosen range and the same months one year
            // earlier, with one point per month.
            JsonElement series = Json("ADMIN", "dre/detalhado/grafico?Conta=1&PeriodoInicial=2026-01-01&PeriodoFinal=2026-03-01").GetProperty("dados");
            Assert.Equal(new[] { "01/2026 a 03/2026", "01/2025 a 03/2025" }, Textos(series, "label"));
            Assert.Equal(new[] { "jan", "fev", "mar" }, Textos(series[0].GetProperty("valores"), "label"));
            // Chart values come as plain numbers without the pt-BR thousands and decimal
            // formatting of the table rows; months with no data, like February and March 2025, are
            // 0.
            Assert.Equal(new[] { "1000", "2000", "4000" }, Textos(series[0].GetProperty("valores"), "valor"));
            Assert.Equal(new[] { "100", "0", "0" }, Textos(series[1].GetProperty("valores"), "valor"));
            // An account position absent from SaldoDRE gives 404.
            Assert.Equal(HttpStatusCode.NotFound, Resposta("ADMIN", "dre/detalhado/grafico?Conta=9").StatusCode);
        }

        [Fact]
        public void DRE_multiempresas_da_um_valor_por_empresa_com_demonstrativo()
        {
            // Before any query has saved the option, multi-company reads as not configured.
            Assert.False(Json("ADMIN", "dre/possuimultiempresas").GetProperty("multiEmpresasConfigurado").GetBoolean());
            // With MultiEmpresas=true, January 2026 gives one entry per company: 1000,00 here and
            // 700,00 from EMPRESA_VELHA.
            JsonElement empresas = Json("ADMIN", "dre/multiempresas?Nivel=1&MultiEmpresas=true&PeriodoInicial=2026-01-01&PeriodoFinal=2026-01-01").GetProperty("dados")[0].GetProperty("empresas");

            Assert.Equal(new[] { "Empresa Teste Ltda", "Empresa Velha S.A." }, Textos(empresas, "razaoSocial"));
            Assert.Equal(new[] { "1.000,00", "700,00" }, Textos(empresas, "valor"));
            // Without the flag only the logged-in company is listed.
            Assert.Equal(1, Json("ADMIN", "dre/multiempresas?Nivel=1").GetProperty("dados")[0].GetProperty("empresas").GetArrayLength());
            // Only the side effect matters here: this request saves MultiEmpresas, after which the
            // option reads as configured and available.
            Json("ADMIN", "dre?MultiEmpresas=true");
            JsonElement info = Json("ADMIN", "dre/possuimultiempresas");
            Assert.True(info.GetProperty("multiEmpresasConfigurado").GetBoolean() && info.GetProperty("multiEmpresasDisponivel").GetBoolean());
        }

        [Fact]
        public void AcompanhamentoContas_lista_as_contas_que_o_usuario_segue_com_o_saldo_das_filiais_ativas()
        {
            // Usuarios holds the ids of the users following each account; JOSE's expected rows are
            // exactly those whose list contains 2.
            _ambiente.Tabela(Base, "AcompanhamentoContas",
                new { EhContaTitulo = false, NomeConta = "Fornecedores", CodigoConta = "210", Classificacao = "2.1.01", Usuarios = new[] { 1, 2 }, FilialValorAcompContas = new[] { new { PonteiroFilial = 1, Valor = -500_00 } } },
                new { EhContaTitulo = false, NomeConta = "Bancos", CodigoConta = "102", Classificacao = "1.1.02", Usuarios = new[] { 1 }, FilialValorAcompContas = new[] { new { PonteiroFilial = 1, Valor = 10_00 } } },
                new { EhContaTitulo = true, NomeConta = "Caixa", CodigoConta = "101", Classificacao = "1.1.01", Usuarios = new[] { 2 },
                    FilialValorAcompContas = new[] { new { PonteiroFilial = 1, Valor = 1234_56 }, new { PonteiroFilial = 2, Valor = 9_00 } } });

            JsonElement dados = Json("JOSE", "acompanhamentocontas").GetProperty("dados");

            // Bancos, followed only by user 1, is left out; rows are ordered by classification,
            // 1.1.01 before 2.1.01.
            Assert.Equal(new[] { "Caixa", "Fornecedores" }, Textos(dados, "descricao"));
            // Caixa sums only branch 1 (1234,56); the 9,00 in inactive branch 2 is ignored.
            Assert.Equal(new[] { "1.234,56", "-500,00" }, Textos(dados, "valor"));
            Assert.True(dados[0].GetProperty("ehContaTitulo").GetBoolean());
        }

        [Fact]
        public void ContaSaldoAtipico_pagina_as_contas_com_saldo_nas_filiais_ativas()
        {
            // Four accounts of -100,00 each, seeded out of order; 2.1 is the only one whose
            // balance sits in inactive branch 2.
            _ambiente.Tabela(Base, "ContasSaldoAtipico", new[] { "3.1", "1.2", "2.1", "1.1" }.Select(c => (object)new
            {
                NomeConta = "Conta " + c,
                CodigoConta = c,
                Classificacao = c,
                FilialValorContasSaldoAtipico = new[] { new { PonteiroFilial = c == "2.1" ? 2 : 1, Valor = -100_00 } }
            }).ToArray());

            JsonElement primeira = Json("ADMIN", "contasaldoatipico");
            // The default page shows the three accounts of active branch 1 sorted by
            // classification, without 2.1.
            Assert.Equal(new[] { "1.1", "1.2", "3.1" }, Textos(primeira.GetProperty("dados"), "classificacao"));
            Assert.Equal("-100,00", primeira.GetProperty("dados")[0].GetProperty("valor").GetString());
            // Two per page over 3 items gives 2 pages, so page 2 holds only 3.1 and has no next
            // page, while page 1 has one.
            JsonElement segunda = Json("ADMIN", "contasaldoatipico?NumPagina=2&QtdItens=2");
            Assert.Equal(new[] { "3.1" }, Textos(segunda.GetProperty("dados"), "classificacao"));
            Assert.Equal(new[] { "2", "3", "2", "False" }, new[] { "paginaAtual", "totalItens", "totalPaginas", "temProxima" }.Select(c => segunda.GetProperty("paginacao").GetProperty(c).ToString()));
            Assert.True(Json("ADMIN", "contasaldoatipico?NumPagina=1&QtdItens=2").GetProperty("paginacao").GetProperty("temProxima").GetBoolean());
        }

        [Fact]
        public void AnaliseEconomico_calcula_cada_formula_pelos_itens_do_periodo_e_compara()
        {
            // Monthly, January and February 2026: Margem sums each item over both roots, L = 100 +
            // 300 + 100 = 500 and R = 1000 + 1000 + 2000 = 4000, so 500 / 4000 × 100 = 12,50,
            // without the Periodo 1 and 2025 rows. Giro divides by Z = 0 and yields 0,00.
            JsonElement simples = Json("ADMIN", "analiseeconomico?PeriodoInicial=2026-01-01&PeriodoFinal=2026-02-01").GetProperty("dados");
            Assert.Equal(new[] { "12,50", "0,00" }, Textos(simples, "valor"));
            JsonElement detalhado = Json("ADMIN", "analiseeconomico/detalhado?Formulas=1&PeriodoInicial=2026-01-01&PeriodoFinal=2026-02-01").GetProperty("dados");
            Assert.Equal("[L] / [R] * 100", detalhado[0].GetProperty("formula").GetString());
            // The composition lists each item's total and its share of the items' sum: 500 / 4500
            // = 11,11 % and 4000 / 4500 = 88,89 %.
            Assert.Equal(new[] { "500,00", "4.000,00" }, Textos(detalhado[0].GetProperty("dadosComposicao"), "valor"));
            Assert.Equal(new[] { "11,11", "88,89" }, Textos(detalhado[0].GetProperty("dadosComposicao"), "porcentagem"));
            // January 2026 alone: (100 + 100) / (1000 + 2000) × 100 = 6,67 against 50 / 1000 × 100
            // = 5,00 in January 2025; the variation (6,667 − 5) / 5 × 100 = 33,33 is positive.
            JsonElement comparado = Json("ADMIN", "analiseeconomico/comparado?Formulas=1&PeriodoInicial=2026-01-01&PeriodoFinal=2026-01-01").GetProperty("dados");
            Assert.Equal(new[] { "6,67", "5,00", "33,33", "True" }, new[] { "valor", "valorComparado", "variacao", "variacaoEhPositiva" }.Select(c => comparado[0].GetProperty(c).ToString()));
            // Formula names come back in the seeded order.
            Assert.Equal(new[] { "Margem", "Giro" }, Textos(Json("ADMIN", "analiseeconomico/formulas").GetProperty("dados"), "nome"));
            // With nothing saved, the compared period starts at 2025-01-01.
            Assert.Equal("2025-01-01", Json("ADMIN", "analiseeconomico/comparado/filtro").GetProperty("periodoInicialComparado").GetString());
        }

        [Fact]
        public void AnaliseEconomico_periodicidade_filtro_gravado_e_formula_invalida()
        {
            // Annual 2026 takes only the Periodo 1 row: 999 / 1000 × 100 = 99,90.
            Assert.Equal("99,90", Json("ADMIN", "analiseeconomico?Formulas=1&Periodo=Anual&PeriodoInicial=2026-01-01&PeriodoFinal=2026-12-01").GetProperty("dados")[0].GetProperty("valor").GetString());
            // An unknown periodicity is rejected with 400.
            Assert.Equal(HttpStatusCode.BadRequest, Resposta("ADMIN", "analiseeconomico?Periodo=Trimestral").StatusCode);
            // The saved filter holds the annual request, not the rejected request that came after
            // it.
            JsonElement gravado = Json("ADMIN", "analiseeconomico/filtro");
            Assert.Equal(("[1]", "Anual"), (gravado.GetProperty("formulas").ToString(), gravado.GetProperty("periodo").GetString()));
            // JOSE's defaults: no formulas, monthly, and a final month of 2026-02, the latest
            // month among the seeded formula dates.
            JsonElement padrao = Json("JOSE", "analiseeconomico/filtro");
            Assert.Equal(("[]", "Mensal", "2026-02-01"), (padrao.GetProperty("formulas").ToString(), padrao.GetProperty("periodo").GetString(), padrao.GetProperty("periodoFinal").GetString()));

            // Seeds formula 1 again with an unbalanced expression and no data; the whole request
            // then answers 422.
            _ambiente.Tabela(Base, "AnaliseEconomico", Formula(1, "Quebrada", "[L] * (", new[] { "L" }));
            Assert.Equal(HttpStatusCode.UnprocessableEntity, Resposta("ADMIN", "analiseeconomico").StatusCode);
        }

        [Fact]
        public void Telas_de_configuracao_seguem_as_permissoes_do_usuario()
        {
            // Grants user 2 only permission 31103, the id of the third route below.
            _ambiente.Tabela(Base, "Permissoes", new { Usuario = 2, Permissao = 31103 });
            string[] rotas = { "contasaldoatipico/config/propriedades", "dre/config/propriedades", "dre/config/planoalternativo",
                "acompanhamentocontas/config/propriedades", "acompanhamentocontas/config/lancamentos", "analiseeconomico/config/formulas" };

            // Each configuration route answers with its screen id, 31101 to 31106 in route order.
            Assert.Equal(new[] { "31101", "31102", "31103", "31104", "31105", "31106" }, rotas.Select(r => Json("ADMIN", r).GetProperty("id").ToString()));
            Assert.All(rotas, r => Assert.Equal("Nenhum", Json("ADMIN", r).GetProperty("accessLock").GetString()));
            // For JOSE only the screen with a matching Permissoes row is unlocked, while ADMIN
            // sees every screen unlocked with no row at all.
            Assert.Equal(new[] { "Permissao", "Permissao", "Nenhum", "Permissao", "Permissao", "Permissao" }, rotas.Select(r => Json("JOSE", r).GetProperty("accessLock").GetString()));
        }
    }
}
