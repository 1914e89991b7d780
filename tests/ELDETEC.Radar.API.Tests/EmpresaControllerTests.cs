/*
 * Tests the v1/empresas routes through a client logged in as ADMIN on the EMPRESA_TESTE base,
 * covering the branch tree, accounting and movement periods, categories, mining runs and pending
 * customisations. xUnit builds a new instance for each test, so the constructor reseeds the
 * Filiais, Personalizacoes and Contrato tables through the shared AmbienteTeste before every test,
 * whatever an earlier test wrote. Tests that need other tables seed them themselves. Some tests
 * read the JSON files stored under the environment's folder to check what a write route persisted.
 * Every call blocks on .Result, so each request ends before the next assertion runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using Xunit;

namespace ELDETEC.Radar.API.Tests
{
    /// <summary>
    /// Runs serially with the other Radar classes, which matters because they all read and rewrite
    /// the same seeded bases.
    /// </summary>
    [Collection("Radar")]
    public class EmpresaControllerTests
    {
        /// <summary>
        /// Base name used for every table seeded and every login made in this class.
        /// </summary>
        private const string Base = "EMPRESA_TESTE";
        private readonly AmbienteTeste _ambiente;
        /// <summary>
        /// Client carrying the ADMIN token, created once per test instance by the constructor.
        /// </summary>
        private readonly HttpClient _cliente;

        public EmpresaControllerTests(AmbienteTeste ambiente)
        {
            _ambiente = ambiente;
            // Pai links a branch to its parent's Id and 0 marks a root, so the tree is 1 → 2 → 3
            // plus a second root 4, with branch 3 starting inactive.
            _ambiente.Tabela(Base, "Filiais",
                new { Id = 1, Codigo = "01", Descricao = "Matriz", Pai = 0, Ativa = true },
                new { Id = 2, Codigo = "02", Descricao = "Filial A", Pai = 1, Ativa = true },
                new { Id = 3, Codigo = "03", Descricao = "Filial A1", Pai = 2, Ativa = false },
                new { Id = 4, Codigo = "04", Descricao = "Outra raiz", Pai = 0, Ativa = true });
            // Row 1 is already applied and rows 2 and 3 are pending; the customisation test
            // depends on exactly these two pending ids.
            _ambiente.Tabela(Base, "Personalizacoes",
                new { Id = 1, Mensagem = "Aplicada antes", Aplicar = true, Pendente = false },
                new { Id = 2, Mensagem = "Relatório novo", Aplicar = false, Pendente = true },
                new { Id = 3, Mensagem = "Campo novo", Aplicar = false, Pendente = true });
            // Only the subscription flag is set, which the apply response is later expected to
            // echo.
            _ambiente.Tabela(Base, "Contrato", new { Resumo = "Cloud", ContratoSubscricao = true, ContratoIAAS = false, ContratoOnPremise = false });
            _cliente = _ambiente.Cliente(_ambiente.Login(Base, "ADMIN", "senha1").Token);
        }

        /// <summary>
        /// Prefixes v1/empresas/, fails the test unless the answer is 200 and returns the parsed
        /// body, so routes expected to answer 204 are called on the raw client instead.
        /// </summary>
        private JsonElement Get(string rota)
        {
            HttpResponseMessage resposta = _cliente.GetAsync("v1/empresas/" + rota).Result;
            Assert.Equal(HttpStatusCode.OK, resposta.StatusCode);
            return resposta.Content.ReadFromJsonAsync<JsonElement>().Result;
        }

        /// <summary>
        /// Formats a date as the API is expected to return it; for example, 30 June 2021 gives
        /// "30/06/2021".
        /// </summary>
        private static string Data(DateTime data) => data.ToString("dd/MM/yyyy");

        /// <summary>
        /// Packs a date into a yyyymmdd number, the layout the period tables hold: 2021-06-30 gives
        /// 2021*10000 + 6*100 + 30 = 20210630.
        /// </summary>
        private static uint U(DateTime data) => (uint)(data.Year * 10000 + data.Month * 100 + data.Day);

        [Fact]
        public void Filiais_vem_em_arvore_e_o_patch_grava_as_ativas_enviadas()
        {
            // Only roots come back at the top level, in the order 1, 4, and branch 3 sits two
            // levels down under 1 through 2.
            JsonElement raizes = Get("filiais");
            Assert.Equal(new uint[] { 1, 4 }, raizes.EnumerateArray().Select(f => f.GetProperty("id").GetUInt32()));
            Assert.Equal(3u, raizes[0].GetProperty("children")[0].GetProperty("children")[0].GetProperty("id").GetUInt32());

            // Sends only part of the tree, with the matriz turned off and branch 3 turned on but
            // nested directly under the matriz instead of under 2, and 2 left out; the checks
            // below expect 2 to stay active and 3 to be found in its real place, so rows are
            // expected to be matched by id, not by position.
            var envio = new[] { new { id = 1, ativa = false, children = new[] { new { id = 3, ativa = true } } } };
            Assert.Equal(HttpStatusCode.OK, _cliente.PatchAsJsonAsync("v1/empresas/filiais", envio).Result.StatusCode);

            JsonElement matriz = Get("filiais")[0];
            JsonElement filialA = matriz.GetProperty("children")[0];
            Assert.False(matriz.GetProperty("ativa").GetBoolean());
            Assert.True(filialA.GetProperty("ativa").GetBoolean());
            Assert.True(filialA.GetProperty("children")[0].GetProperty("ativa").GetBoolean());

            // A Tabela call with no rows leaves Filiais empty, after which the route must answer
            // 204 rather than an empty array.
            _ambiente.Tabela(Base, "Filiais");
            Assert.Equal(HttpStatusCode.NoContent, _cliente.GetAsync("v1/empresas/filiais").Result.StatusCode);
            // razaosocial and datasistema answer plain strings, the latter being today's date in
            // the Data format.
            Assert.Equal("Empresa Teste Ltda", _cliente.GetStringAsync("v1/empresas/razaosocial").Result);
            Assert.Equal(Data(DateTime.Today), _cliente.GetStringAsync("v1/empresas/datasistema").Result);
        }

        [Fact]
        public void Periodos_dao_o_que_contem_hoje_ou_senao_o_mais_recente()
        {
            DateTime hoje = DateTime.Today;
            // One period lies long past, one runs from 10 days ago to 10 days ahead and one lies
            // in the future; the one containing today is the expected pick.
            _ambiente.Tabela(Base, "PeriodoContabil",
                new { DataInicial = U(hoje.AddDays(-400)), DataFinal = U(hoje.AddDays(-200)) },
                new { DataInicial = U(hoje.AddDays(-10)), DataFinal = U(hoje.AddDays(10)) },
                new { DataInicial = U(hoje.AddDays(20)), DataFinal = U(hoje.AddDays(40)) });
            // Stored as literal yyyymmdd numbers and both lie in the past, so neither contains
            // today and the route must fall back to the most recent, 01/01/2021 to 30/06/2021.
            _ambiente.Tabela(Base, "PeriodoMovimentacao",
                new { DataInicial = 20210101, DataFinal = 20210630 },
                new { DataInicial = 20200101, DataFinal = 20201231 });

            JsonElement contabil = Get("periodocontabil");
            Assert.Equal(Data(hoje.AddDays(-10)), contabil.GetProperty("periodoInicial").GetString());
            Assert.Equal(Data(hoje.AddDays(10)), contabil.GetProperty("periodoFinal").GetString());
            JsonElement movimentacao = Get("periodomovimentacao");
            Assert.Equal("01/01/2021", movimentacao.GetProperty("periodoInicial").GetString());
            Assert.Equal("30/06/2021", movimentacao.GetProperty("periodoFinal").GetString());
        }

        [Fact]
        public void Categorias_e_base_demo_vem_da_base_da_empresa()
        {
            // Seeded column Categoria2 is expected back in camel case as categoria2.
            _ambiente.Tabela(Base, "NomesCategorias", new { Categoria1 = "Segmento", Categoria2 = "Região", Categoria3 = "Porte" });
            Assert.Equal("Região", Get("categorias").GetProperty("categoria2").GetString());

            // Rewrites the Empresa row with BaseDemo true and then false, so ehbasedemo must
            // follow the stored flag on each call.
            foreach (bool demo in new[] { true, false })
            {
                _ambiente.Tabela(Base, "Empresa", new { ID = 1, RazaoSocial = "Empresa Teste Ltda", Versao = "2026.12", CodigoCliente = 77, Modulos = 4095, BaseDemo = demo });
                Assert.Equal(demo, Get("ehbasedemo").GetBoolean());
            }
        }

        [Fact]
        public void FazMineracao_grava_uma_execucao_por_tipo_pedido()
        {
            // Two mining types with an old timestamp; type 9, requested below, has no row yet.
            _ambiente.Tabela(Base, "StatusMinerador",
                new { Tipo = 5, UltimaExecucao = "2020-01-01 00:00:00" },
                new { Tipo = 7, UltimaExecucao = "2020-01-01 00:00:00" });

            // Type 5 is requested twice and type 9 once; the expected result is one row per
            // distinct type, with 9 added and 7 left as it was.
            Assert.Equal(HttpStatusCode.OK, _cliente.PostAsync("v1/empresas/fazmineracao?TiposMineracoes=5&TiposMineracoes=9&TiposMineracoes=5", null).Result.StatusCode);

            // Reads the persisted StatusMinerador.json keyed by Tipo; ToDictionary throws on a
            // duplicate key, so this also checks that the repeated 5 did not add a second row.
            var status = JsonSerializer.Deserialize<JsonElement>(File.ReadAllText(Path.Combine(_ambiente.Pasta, Base, "StatusMinerador.json")))
                .EnumerateArray().ToDictionary(s => s.GetProperty("Tipo").GetUInt32(), s => s.GetProperty("UltimaExecucao").GetString());
            Assert.Equal(new uint[] { 5, 7, 9 }, status.Keys.OrderBy(t => t));
            Assert.Equal("2020-01-01 00:00:00", status[7]);
            // The new timestamp uses the yyyy-MM-dd HH:mm:ss layout and is less than a minute old,
            // and 5 and 9 carry the identical value.
            Assert.True(DateTime.Now - DateTime.ParseExact(status[5], "yyyy-MM-dd HH:mm:ss", null) < TimeSpan.FromMinutes(1));
            Assert.Equal(status[5], status[9]);
        }

        [Fact]
        public void Personalizacoes_pendentes_sao_listadas_e_saem_ao_serem_aplicadas_ou_recusadas()
        {
            // Rows 2 and 3 of the seeded Personalizacoes are pending, so the contract reports a
            // pending customisation and the comparison lists exactly those ids.
            Assert.True(Get("contrato").GetProperty("personalizacaoPendente").GetBoolean());
            JsonElement resumo = Get("comparapersonalizacao");
            Assert.Equal(new[] { 2, 3 }, resumo.GetProperty("mensagens").EnumerateArray().Select(m => m.GetProperty("id").GetInt32()));

            // Applies 2 and sends Aplicar false for row 1, which was not pending; the response is
            // the contract and stays pending because 3 is still open.
            HttpResponseMessage resposta = _cliente.PostAsJsonAsync("v1/empresas/aplicapersonalizacao", new[] { new { Id = 2, Aplicar = true }, new { Id = 1, Aplicar = false } }).Result;
            JsonElement contrato = resposta.Content.ReadFromJsonAsync<JsonElement>().Result;
            Assert.True(contrato.GetProperty("contratoSubscricao").GetBoolean());
            Assert.True(contrato.GetProperty("personalizacaoPendente").GetBoolean());
            Assert.Equal(3, Get("comparapersonalizacao").GetProperty("mensagens")[0].GetProperty("id").GetInt32());

            // Refusing 3 clears the last pending row, so verificapersonalizacao turns false and
            // the comparison list is empty.
            _cliente.PostAsJsonAsync("v1/empresas/aplicapersonalizacao", new[] { new { Id = 3, Aplicar = false } }).Result.EnsureSuccessStatusCode();
            Assert.False(Get("verificapersonalizacao").GetProperty("personalizacaoPendente").GetBoolean());
            Assert.Empty(Get("comparapersonalizacao").GetProperty("mensagens").EnumerateArray());
            // Only rows 1 and 2 are stored with Aplicar true: the refusal of 3 is kept as false,
            // and row 1 stays applied despite the false sent for it earlier.
            var aplicadas = JsonSerializer.Deserialize<JsonElement>(File.ReadAllText(Path.Combine(_ambiente.Pasta, Base, "Personalizacoes.json")))
                .EnumerateArray().Where(p => p.GetProperty("Aplicar").GetBoolean()).Select(p => p.GetProperty("Id").GetInt32());
            Assert.Equal(new[] { 1, 2 }, aplicadas);

            // The personalizacao route reads its flags from the PersonalizacaoNET table.
            _ambiente.Tabela(Base, "PersonalizacaoNET", new { PossuiHiperautomacaoFinanceira = true });
            Assert.True(Get("personalizacao").GetProperty("possuiHiperautomacaoFinanceira").GetBoolean());
        }
    }
}
