/*
 * Drives the menu, favourite, recent, analytics and notification endpoints over HTTP as logged-in
 * users. It checks their JSON replies and the JSON table files they write. xUnit builds a new
 * instance per test, so the constructor reseeds the favourite, recent, notification-setting and
 * notification tables before every test; the shared AmbienteTeste fixture from the Radar
 * collection supplies the data folder, logins and clients. Cliente logs in and wraps the token,
 * while Ids and Acha pull menu ids out of the returned tree. The test that rewrites Empresa.json
 * puts its text back in a finally block, because the fixture's files outlive each test.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using Xunit;
using static ELDETEC.Radar.API.Tests.AmbienteTeste;

namespace ELDETEC.Radar.API.Tests
{
    /// <summary>
    /// Menus, favourites, recents and analytics (MenuController) and notifications
    /// (NotificacoesController), over the menu and notification configuration shipped with the program.
    /// </summary>
    [Collection("Radar")]
    public class MenuControllerTests
    {
        /// <summary>
        /// Data folder name under the fixture's Pasta; every table and login in this class goes
        /// through it.
        /// </summary>
        private const string Base = "EMPRESA_TESTE";
        private readonly AmbienteTeste _ambiente;

        public MenuControllerTests(AmbienteTeste ambiente)
        {
            _ambiente = ambiente;
            // Calls with no rows leave these tables empty, so favourites and recents written by
            // one test never reach the next.
            _ambiente.Tabela(Base, "ProcessosFavoritos");
            _ambiente.Tabela(Base, "ProcessosRecentes");
            _ambiente.Tabela(Base, "ConfiguracoesNotificacao");
            // Six notifications: ids 1 to 5 belong to user 2 (area 10 holds 1 to 3, area 20 holds
            // 4 and 5, with 5 flagged excluded) and id 6 belongs to user 4. The counting, paging
            // and deletion tests below are traced against exactly these rows.
            _ambiente.Tabela(Base, "Notificacoes",
                Notificacao(1, 2, 10, "PedidoVendaAprovado", "2026-12-01T10:00:00", true),
                Notificacao(2, 2, 10, "PedidoVendaAprovado", "2026-12-03T10:00:00", false),
                Notificacao(3, 2, 10, "OrcamentoAVencer", "2026-12-02T10:00:00", false),
                Notificacao(4, 2, 20, "TituloVencido", "2026-12-04T10:00:00", true),
                Notificacao(5, 2, 20, "TituloVencido", "2026-12-05T10:00:00", false, excluida: true),
                Notificacao(6, 4, 10, "PedidoVendaAprovado", "2026-12-06T10:00:00", false));
        }

        /// <summary>
        /// ID is the id with "50" in front, while IDNotificacaoUsuario is the plain id; the paging
        /// test reads back the plain one.
        /// </summary>
        private static object Notificacao(uint id, uint usuario, uint area, string tipo, string data, bool lida, bool excluida = false)
        {
            return new { Usuario = usuario, AreaNegocio = area, ID = "50" + id, IDNotificacaoUsuario = id.ToString(), Descricao = "Aviso " + id, TipoMovimento = tipo, DataNotificacao = data, Lida = lida, Excluida = excluida };
        }

        private HttpClient Cliente(string usuario, string senha)
        {
            return _ambiente.Cliente(_ambiente.Login(Base, usuario, senha).Token);
        }

        /// <summary>
        /// Ids of the array's own elements in order; nested children are not included.
        /// </summary>
        private static uint[] Ids(JsonElement menus)
        {
            return menus.EnumerateArray().Select(m => m.GetProperty("id").GetUInt32()).ToArray();
        }

        /// <summary>
        /// Depth-first search through each node's optional children array. When the id is absent at
        /// every level it returns the default JsonElement, whose ValueKind is Undefined, and that
        /// Undefined check is how a branch is known to hold the id.
        /// </summary>
        private static JsonElement Acha(JsonElement menus, uint id)
        {
            foreach (JsonElement menu in menus.EnumerateArray())
            {
                if (menu.GetProperty("id").GetUInt32() == id)
                    return menu;
                if (menu.TryGetProperty("children", out JsonElement filhos) && Acha(filhos, id).ValueKind != JsonValueKind.Undefined)
                    return Acha(filhos, id);
            }
            return default;
        }

        [Fact]
        public void Menus_monta_a_arvore_busca_por_id_filhos_e_texto()
        {
            HttpClient cliente = Cliente("ADMIN", "senha1");

            JsonElement arvore = Json(cliente.GetAsync("v1/menus").Result);
            // Only top-level entries are compared here, so 3102 below has to be reached through
            // Acha.
            Assert.Equal(new uint[] { 1000, 2000, 3000, 4000, 6000, 7000, 12000 }, Ids(arvore));
            JsonElement balancete = Acha(arvore, 3102);
            Assert.Equal("Relatorio", balancete.GetProperty("type").GetString());
            Assert.Equal(3000u, balancete.GetProperty("area").GetUInt32());
            Assert.Equal(4u, balancete.GetProperty("modulo").GetUInt32());

            // A menu id in the route returns that one menu as a one-element array; the dropdown
            // route returns the children of 1100.
            Assert.Equal(new uint[] { 2104 }, Ids(Json(cliente.GetAsync("v1/menus/2104").Result)));
            Assert.Equal(new uint[] { 1101, 1102, 1103 }, Ids(Json(cliente.GetAsync("v1/menus/1100/dropdown").Result)));
            // An all-uppercase query still finds 2104 and a query with an accented letter finds
            // 2101, so matching does not hinge on the case the user typed.
            Assert.Equal(new uint[] { 2104 }, Ids(Json(cliente.GetAsync("v1/menus/busca?texto=CONCILIACAO").Result)));
            Assert.Equal(new uint[] { 2101 }, Ids(Json(cliente.GetAsync("v1/menus/busca?texto=borderôs").Result)));
            // Without texto, and for an unknown dropdown id, the reply is an empty array rather
            // than an error status.
            Assert.Empty(Ids(Json(cliente.GetAsync("v1/menus/busca").Result)));
            Assert.Empty(Ids(Json(cliente.GetAsync("v1/menus/99999/dropdown").Result)));
        }

        [Fact]
        public void Menus_bloqueia_por_modulo_permissao_e_trial_e_o_supervisor_nao_passa_o_trial()
        {
            // Empresa.json is kept as text and written back in finally, since the fixture is
            // shared and later tests need the company as it was.
            string empresa = Path.Combine(_ambiente.Pasta, Base, "Empresa.json");
            string original = File.ReadAllText(empresa);
            // Modulos is 4095 with 2048 and 32 taken out, leaving those two bits clear; Permissoes
            // gives user 2 only menu 2101.
            _ambiente.Tabela(Base, "Empresa", new { ID = 1, RazaoSocial = "Empresa Teste Ltda", Versao = "2026.12", CodigoCliente = 77, Modulos = 4095 - 2048 - 32 });
            _ambiente.Tabela(Base, "Permissoes", new { Usuario = 2, Permissao = 2101 });
            try
            {
                JsonElement jose = Json(Cliente("JOSE", "senha2").GetAsync("v1/menus").Result);
                JsonElement admin = Json(Cliente("ADMIN", "senha1").GetAsync("v1/menus").Result);

                // Acha must find the id, or GetProperty on the default element throws.
                Func<JsonElement, uint, string> bloqueio = (arvore, id) => Acha(arvore, id).GetProperty("accessLock").GetString();
                Assert.Equal("Nenhum", bloqueio(jose, 2101));
                // Parent 2000 stays unlocked for JOSE even though its child 2102 is locked by
                // missing permission.
                Assert.Equal("Nenhum", bloqueio(jose, 2000));
                Assert.Equal("Permissao", bloqueio(jose, 2102));
                // ADMIN gets 2102 with no lock, so the supervisor is not held back by permission
                // rows the way JOSE is.
                Assert.Equal("Nenhum", bloqueio(admin, 2102));
                Assert.Equal("Personalizacao", bloqueio(jose, 6101));
                // The module lock reaches ADMIN too, and moduloBloqueio reports the cleared bit 32
                // as the module behind it.
                Assert.Equal("Personalizacao", bloqueio(admin, 6000));
                Assert.Equal(32u, Acha(admin, 6101).GetProperty("moduloBloqueio").GetUInt32());
                // Trial is reported to the supervisor as well, while 12102 in the same branch
                // shows Personalizacao instead.
                Assert.Equal("Trial", bloqueio(admin, 12101));
                Assert.Equal("Personalizacao", bloqueio(admin, 12102));
            }
            finally
            {
                File.WriteAllText(empresa, original);
            }
        }

        [Fact]
        public void Favoritos_adiciona_le_marca_na_arvore_e_remove_por_usuario()
        {
            HttpClient pedro = Cliente("PEDRO", "senha4");

            // 2101 is posted twice, yet the grouped reply below holds it once, so a repeated add
            // does not duplicate.
            pedro.PostAsJsonAsync("v1/menus/favoritos", new { ID = 2101 }).Result.EnsureSuccessStatusCode();
            pedro.PostAsJsonAsync("v1/menus/favoritos", new { ID = 3103 }).Result.EnsureSuccessStatusCode();
            pedro.PostAsJsonAsync("v1/menus/favoritos", new { ID = 2101 }).Result.EnsureSuccessStatusCode();

            JsonElement grupos = Json(pedro.GetAsync("v1/menus/favoritos").Result);
            // Favourites come back as groups, each with a menus array; flattening them gives 2101
            // then 3103.
            Assert.Equal(new uint[] { 2101, 3103 }, grupos.EnumerateArray().SelectMany(g => Ids(g.GetProperty("menus"))).ToArray());
            Assert.Equal("Contas a pagar", grupos[0].GetProperty("menus")[0].GetProperty("title").GetString());
            // The full menu tree flags a favourited entry with favorite set to true.
            Assert.True(Acha(Json(pedro.GetAsync("v1/menus").Result), 3103).GetProperty("favorite").GetBoolean());
            // JOSE's list stays empty, so favourites are kept per user.
            Assert.Empty(Json(Cliente("JOSE", "senha2").GetAsync("v1/menus/favoritos").Result).EnumerateArray());

            Assert.Equal(HttpStatusCode.OK, pedro.DeleteAsync("v1/menus/favoritos/2101").Result.StatusCode);
            Assert.Equal(new uint[] { 3103 }, Ids(Json(pedro.GetAsync("v1/menus/favoritos").Result)[0].GetProperty("menus")));
            // DELETE without an id clears every favourite of the user.
            Assert.Equal(HttpStatusCode.OK, pedro.DeleteAsync("v1/menus/favoritos").Result.StatusCode);
            Assert.Empty(Json(pedro.GetAsync("v1/menus/favoritos").Result).EnumerateArray());
        }

        [Fact]
        public void Favoritos_pastas_substitui_o_layout_descarta_menu_inexistente_e_pasta_vazia_fica()
        {
            HttpClient pedro = Cliente("PEDRO", "senha4");
            // Two groups: a folder named Financeiro holding 2101 and the nonexistent 77777, and a
            // nameless non-folder group holding 4101.
            var layout = new
            {
                Grupos = new object[]
                {
                    new { Nome = "Financeiro", EhPasta = true, EhExpandido = true, Menus = new[] { new { ID = 2101 }, new { ID = 77777 } } },
                    new { Nome = (string)null, EhPasta = false, EhExpandido = false, Menus = new[] { new { ID = 4101 } } }
                }
            };

            // Posting the layout replaces the user's favourites with these groups, and 77777 is
            // dropped because no such menu exists.
            Assert.Equal(HttpStatusCode.OK, pedro.PostAsJsonAsync("v1/menus/favoritos/pastas", layout).Result.StatusCode);
            pedro.DeleteAsync("v1/menus/favoritos/2101").Result.EnsureSuccessStatusCode();
            pedro.DeleteAsync("v1/menus/favoritos/4101").Result.EnsureSuccessStatusCode();

            // After both menus are removed, the empty folder survives while the nameless
            // non-folder group disappears, which is why Single holds.
            JsonElement grupo = Assert.Single(Json(pedro.GetAsync("v1/menus/favoritos").Result).EnumerateArray());
            Assert.Equal("Financeiro", grupo.GetProperty("nome").GetString());
            Assert.True(grupo.GetProperty("ehExpandido").GetBoolean());
            Assert.Empty(grupo.GetProperty("menus").EnumerateArray());
        }

        [Fact]
        public void Recentes_mais_recente_primeiro_sem_repetir_e_limpa()
        {
            HttpClient pedro = Cliente("PEDRO", "senha4");
            // 1102 is opened twice; the list keeps it once, at the front, because it was opened
            // last.
            uint[] abertos = { 1101, 1102, 1103, 1102 };
            foreach (uint id in abertos)
                pedro.PostAsJsonAsync("v1/menus/recentes", new { ID = id }).Result.EnsureSuccessStatusCode();

            JsonElement recentes = Json(pedro.GetAsync("v1/menus/recentes").Result);
            // Newest first: 1102 (reopened last), then 1103, then 1101; the earlier 1102 visit is
            // not repeated.
            Assert.Equal(new uint[] { 1102, 1103, 1101 }, Ids(recentes));
            Assert.Equal("Fornecedores", recentes[0].GetProperty("title").GetString());

            Assert.Equal(HttpStatusCode.OK, pedro.DeleteAsync("v1/menus/recentes").Result.StatusCode);
            Assert.Empty(Json(pedro.GetAsync("v1/menus/recentes").Result).EnumerateArray());
        }

        [Fact]
        public void Analytics_grava_cada_coleta_com_usuario_sessao_e_data()
        {
            // Login hands back the user JSON, whose sessao is later compared with the stored row,
            // together with the token.
            var (usuario, token) = _ambiente.Login(Base, "JOSE", "senha2");
            HttpClient jose = _ambiente.Cliente(token);
            // These tables are emptied here so each ends up with exactly one row from the posts
            // below.
            foreach (string tabela in new[] { "AnalyticsMenu", "AnalyticsEvento", "AnalyticsHardware", "AnalyticsOportunidadeVenda" })
                _ambiente.Tabela(Base, tabela);

            // Each post stores one row with Usuario, Sessao, the day as a yyyyMMdd number and the
            // request body under Dados.
            jose.PostAsJsonAsync("v1/menus/analytics", new { MenuID = 12101, AccessLock = "Trial" }).Result.EnsureSuccessStatusCode();
            jose.PostAsJsonAsync("v1/menus/analyticsEvento", new { TipoEvento = "eAcesso_PainelWKRadar" }).Result.EnsureSuccessStatusCode();
            jose.PostAsJsonAsync("v1/menus/analyticsHardware", new { MacAddress = "AA:BB", TamanhoTotalDisco = 512000000000L }).Result.EnsureSuccessStatusCode();
            jose.PostAsJsonAsync("v1/menus/analyticsOportunidadeVenda", new { TipoOportunidadeVenda = "eApresentaTrial_RadarFiscal" }).Result.EnsureSuccessStatusCode();

            // Reads a table file straight from disk and demands exactly one row.
            Func<string, JsonElement> registro = tabela => Assert.Single(JsonDocument.Parse(File.ReadAllText(Path.Combine(_ambiente.Pasta, Base, tabela + ".json"))).RootElement.EnumerateArray());
            JsonElement menu = registro("AnalyticsMenu");
            Assert.Equal(2u, menu.GetProperty("Usuario").GetUInt32());
            Assert.Equal(usuario.GetProperty("sessao").GetUInt32(), menu.GetProperty("Sessao").GetUInt32());
            // Expected Data is DateTime.Now formatted as yyyyMMdd and parsed to a number, so it
            // follows the local date.
            Assert.Equal(uint.Parse(DateTime.Now.ToString("yyyyMMdd")), menu.GetProperty("Data").GetUInt32());
            Assert.Equal(12101u, menu.GetProperty("Dados").GetProperty("MenuID").GetUInt32());
            // Names in the request are stored as numbers: AccessLock Trial as 4, TipoEvento
            // eAcesso_PainelWKRadar as 77 and the sales-opportunity type as 4. The disk size keeps
            // its full 64-bit value.
            Assert.Equal(4, menu.GetProperty("Dados").GetProperty("AccessLock").GetInt32());
            Assert.Equal(77, registro("AnalyticsEvento").GetProperty("Dados").GetProperty("TipoEvento").GetInt32());
            Assert.Equal(512000000000L, registro("AnalyticsHardware").GetProperty("Dados").GetProperty("TamanhoTotalDisco").GetInt64());
            Assert.Equal(4, registro("AnalyticsOportunidadeVenda").GetProperty("Dados").GetProperty("TipoOportunidadeVenda").GetInt32());
        }

        [Fact]
        public void Notificacoes_conta_total_e_lidas_geral_e_por_area_sem_excluidas_nem_de_outro_usuario()
        {
            JsonElement totais = Json(Cliente("JOSE", "senha2").GetAsync("v1/notificacoes").Result);

            // User 2 owns five rows; excluded id 5 drops out and id 6 belongs to user 4, leaving
            // 4, of which ids 1 and 4 are read.
            Assert.Equal(4u, totais.GetProperty("quantidade").GetProperty("total").GetUInt64());
            Assert.Equal(2u, totais.GetProperty("quantidade").GetProperty("totalLidas").GetUInt64());
            JsonElement porArea = totais.GetProperty("qtdPorAreaNegocio");
            // Area 10 holds ids 1, 2 and 3, and area 20 keeps only the read id 4. Area 30 has no
            // rows yet still appears with total 0, so the area keys do not come only from the
            // data.
            Assert.Equal(3u, porArea.GetProperty("10").GetProperty("total").GetUInt64());
            Assert.Equal(1u, porArea.GetProperty("20").GetProperty("totalLidas").GetUInt64());
            Assert.Equal(0u, porArea.GetProperty("30").GetProperty("total").GetUInt64());
        }

        [Fact]
        public void Notificacoes_pagina_a_area_da_mais_nova_para_a_mais_antiga()
        {
            HttpClient jose = Cliente("JOSE", "senha2");
            // Collects idNotificacaoUsuario in reply order for one route.
            Func<string, string[]> ids = url => Json(jose.GetAsync(url).Result).EnumerateArray().Select(n => n.GetProperty("idNotificacaoUsuario").GetString()).ToArray();

            // Area 10 ordered by DataNotificacao newest first gives 2, 3, 1.
            Assert.Equal(new[] { "2", "3", "1" }, ids("v1/notificacoes/10"));
            // Page 2 with two per page skips 2 and 3 and leaves 1.
            Assert.Equal(new[] { "1" }, ids("v1/notificacoes/10?Pagina=2&ItensPorPagina=2"));
            // Page 0 is served as the first page.
            Assert.Equal(new[] { "2", "3" }, ids("v1/notificacoes/10?Pagina=0&ItensPorPagina=2"));
            // Excluded id 5 is left out of area 20.
            Assert.Equal(new[] { "4" }, ids("v1/notificacoes/20"));
        }

        [Fact]
        public void Notificacoes_marca_lida_e_excluida_so_as_do_usuario_e_exclui_lidas_ou_todas()
        {
            HttpClient jose = Cliente("JOSE", "senha2");
            Func<ulong> total = () => Json(jose.GetAsync("v1/notificacoes").Result).GetProperty("quantidade").GetProperty("total").GetUInt64();

            // Id 2 becomes read and id 3 excluded; id 6 exists but belongs to user 4, so JOSE gets
            // 404.
            Assert.Equal(HttpStatusCode.OK, jose.PatchAsJsonAsync("v1/notificacoes/2", new { Lida = true }).Result.StatusCode);
            Assert.Equal(HttpStatusCode.OK, jose.PatchAsJsonAsync("v1/notificacoes/3", new { Excluida = true }).Result.StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, jose.PatchAsJsonAsync("v1/notificacoes/6", new { Lida = true }).Result.StatusCode);
            // Area 10 now lists 1 and 2, both read, while 3 is hidden as excluded.
            JsonElement area = Json(jose.GetAsync("v1/notificacoes/10").Result);
            Assert.Equal(2, area.GetArrayLength());
            Assert.True(area.EnumerateArray().All(n => n.GetProperty("lida").GetBoolean()));

            // Route value true deletes the read notifications 1, 2 and 4; the remaining 3 and 5
            // are excluded, so the total drops to 0.
            Assert.Equal(HttpStatusCode.OK, jose.DeleteAsync("v1/notificacoes/true").Result.StatusCode);
            Assert.Equal(0u, total());
            // Route value false deletes all of user 2's rows from the file, while PEDRO's id 6
            // still counts 1.
            Assert.Equal(HttpStatusCode.OK, jose.DeleteAsync("v1/notificacoes/false").Result.StatusCode);
            Assert.DoesNotContain("\"Usuario\": 2", File.ReadAllText(Path.Combine(_ambiente.Pasta, Base, "Notificacoes.json")));
            Assert.Equal(1u, Json(Cliente("PEDRO", "senha4").GetAsync("v1/notificacoes").Result).GetProperty("quantidade").GetProperty("total").GetUInt64());
        }

        [Fact]
        public void Notificacoes_configuracoes_desligam_area_item_ou_tudo_para_o_usuario()
        {
            HttpClient jose = Cliente("JOSE", "senha2");
            // Fetches the totals again on every call so each read sees the latest settings.
            Func<JsonElement> totais = () => Json(jose.GetAsync("v1/notificacoes").Result);

            // 102 switches off one item and 20 a whole area for JOSE; 999 matches no setting and
            // gives 404.
            Assert.Equal(HttpStatusCode.OK, jose.PatchAsJsonAsync("v1/notificacoes/configuracoes/102", new { Habilitada = false }).Result.StatusCode);
            Assert.Equal(HttpStatusCode.OK, jose.PatchAsJsonAsync("v1/notificacoes/configuracoes/20", new { Habilitada = false }).Result.StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, jose.PatchAsJsonAsync("v1/notificacoes/configuracoes/999", new { Habilitada = false }).Result.StatusCode);

            JsonElement configuracoes = Json(jose.GetAsync("v1/notificacoes/configuracoes").Result);
            // The first area stays enabled while its second item is off; the second area is off
            // for JOSE only, as PEDRO's reading shows.
            JsonElement comercial = configuracoes.GetProperty("areas")[0];
            Assert.True(comercial.GetProperty("habilitada").GetBoolean());
            Assert.False(comercial.GetProperty("itens")[1].GetProperty("habilitada").GetBoolean());
            Assert.False(configuracoes.GetProperty("areas")[1].GetProperty("habilitada").GetBoolean());
            Assert.True(Json(Cliente("PEDRO", "senha4").GetAsync("v1/notificacoes/configuracoes").Result).GetProperty("areas")[1].GetProperty("habilitada").GetBoolean());
            // Of the four visible rows, area 20 removes id 4 and the disabled item removes one
            // more, leaving 2. Area 20 then vanishes from qtdPorAreaNegocio rather than showing 0.
            Assert.Equal(2u, totais().GetProperty("quantidade").GetProperty("total").GetUInt64());
            Assert.False(totais().GetProperty("qtdPorAreaNegocio").TryGetProperty("20", out _));

            // Setting 1 turns off everything for the user: the total goes to 0 and area 10 lists
            // nothing.
            jose.PatchAsJsonAsync("v1/notificacoes/configuracoes/1", new { Habilitada = false }).Result.EnsureSuccessStatusCode();
            Assert.Equal(0u, totais().GetProperty("quantidade").GetProperty("total").GetUInt64());
            Assert.Empty(Json(jose.GetAsync("v1/notificacoes/10").Result).EnumerateArray());
        }
    }
}
