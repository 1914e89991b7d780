/*
 * Tests workspaces, the card catalogue, custom external-content cards, remote alerts and actions,
 * AI acceptance terms, insights and miner status through the HTTP API. The constructor reseeds
 * permissions for user 2, two workspaces (a public one by user 1 and a private one of user 2), two
 * custom cards and the miner status. It also writes alertas.json and acoes.json into the remote
 * data folder beside the fixture's Pasta. Tests that change Empresa restore it in finally; the
 * rest rely on this per-test reseeding.
 */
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
    /// Workspaces, card catalogue, custom cards and alerts (WorkspaceController), actions
    /// (AcaoController), AI terms, insights and miner status (CardController).
    /// </summary>
    [Collection("Radar")]
    public class WorkspaceControllerTests
    {
        private const string Base = "EMPRESA_TESTE";
        private readonly AmbienteTeste _ambiente;

        public WorkspaceControllerTests(AmbienteTeste ambiente)
        {
            _ambiente = ambiente;
            // Only user 2 gets permissions here, so PEDRO receives the Permissao and SemPermissao
            // answers below.
            _ambiente.Tabela(Base, "Permissoes", new { Usuario = 2, Permissao = 71201 }, new { Usuario = 2, Permissao = 20101 });
            // Workspace 1 has an empty UsuarioAcesso and one card of type 102; workspace 2 is
            // limited to user 2.
            _ambiente.Tabela(Base, "Workspaces",
                new { id = 1, Nome = "Vendas", idUsuarioCriador = 1, AreaNegocio = 1, Modulo = 8, UsuarioAcesso = new int[0], Cards = new[] { new { id = 102, TipoCard = 102 } } },
                new { id = 2, Nome = "Privado do José", idUsuarioCriador = 2, AreaNegocio = 1, Modulo = 8, UsuarioAcesso = new[] { 2 } });
            _ambiente.Tabela(Base, "WorkspacesUltimoAcesso");
            // Card 1 has no workspace (IdWorkspace 0) and no access list; card 2 sits in workspace
            // 2 and only user 2 may see it.
            _ambiente.Tabela(Base, "CardsPersonalizados",
                new { Id = 1, IdWorkspace = 0, Nome = "Portal", Link = "https://portal", TipoConteudoExterno = 2, UsuariosAcesso = new int[0] },
                new { Id = 2, IdWorkspace = 2, Nome = "Agenda do José", Link = "<p>agenda</p>", TipoConteudoExterno = 1, UsuariosAcesso = new[] { 2 } });
            _ambiente.Tabela(Base, "TermosAceiteIA");
            _ambiente.Tabela(Base, "StatusMinerador", new { Tipo = 1, UltimaExecucao = "2026-12-18 06:00:00" });

            // The remote folder is a sibling of Pasta, named after it with -remoto appended.
            string remoto = Path.Combine(_ambiente.Pasta, "..", Path.GetFileName(_ambiente.Pasta) + "-remoto");
            // Alerts are keyed by company and user id, so only user 2 has one; actions are keyed
            // by company and grouped by activity type.
            File.WriteAllText(Path.Combine(remoto, "alertas.json"),
                "{ \"EMPRESA_TESTE/2\": [ { \"TipoAlerta\": 1, \"NomeItem\": \"Vendas\", \"NomeUsuarioCriador\": \"ADMIN\", \"Acao\": \"Excluído\", \"WorkspaceUltimoAcesso\": 1 } ] }");
            File.WriteAllText(Path.Combine(remoto, "acoes.json"), "{ \"EMPRESA_TESTE\": [ " +
                "{ \"TipoAtividade\": 1, \"DescricaoAtividade\": \"Relacionamento\", \"Acoes\": [ { \"Usuario\": 1, \"Origem\": \"CRM\" }, { \"Usuario\": 2, \"Origem\": \"CRM\" }, { \"Usuario\": 2, \"Origem\": \"Compras\" } ] }, " +
                "{ \"TipoAtividade\": 3, \"DescricaoAtividade\": \"Email\", \"Acoes\": [ { \"Usuario\": 2, \"Origem\": \"CRM\" } ] } ] }");
        }

        private HttpClient Cliente(string apelido, string senha)
        {
            return _ambiente.Cliente(_ambiente.Login(Base, apelido, senha).Token);
        }

        /// <summary>
        /// Looks up a card by id across every module of the catalogue and returns its tipoBloqueio;
        /// First throws when the id is absent.
        /// </summary>
        private static string Bloqueio(JsonElement modulos, uint id)
        {
            return modulos.EnumerateArray().SelectMany(m => m.GetProperty("cards").EnumerateArray())
                .First(c => c.GetProperty("id").GetUInt32() == id).GetProperty("tipoBloqueio").GetString();
        }

        /// <summary>
        /// Reads one numeric field from each element, id unless another field name is given.
        /// </summary>
        private static uint[] Ids(JsonElement lista, string campo = "id")
        {
            return lista.EnumerateArray().Select(w => w.GetProperty(campo).GetUInt32()).ToArray();
        }

        [Fact]
        public void Catalogo_e_cards_dos_workspaces_bloqueiam_sem_modulo_licenciado_ou_sem_permissao()
        {
            HttpClient jose = Cliente("JOSE", "senha2");
            JsonElement modulos = Json(jose.GetAsync("v1/workspaces/cards").Result);
            JsonElement financeiro = modulos.EnumerateArray().First(m => m.GetProperty("nome").GetString() == "Financeiro");
            // Financeiro lists cards 101, 102 and 103, and the first card's first permission names
            // module 2.
            Assert.Equal(new uint[] { 101, 102, 103 }, Ids(financeiro.GetProperty("cards")));
            Assert.Equal(2u, financeiro.GetProperty("cards")[0].GetProperty("permissoes")[0].GetProperty("modulo").GetUInt32());
            Assert.Equal("Nenhum", Bloqueio(modulos, 101));
            // JOSE lacks the permission card 102 needs, and the same card inside workspace 1
            // carries the same lock.
            Assert.Equal("SemPermissao", Bloqueio(modulos, 102));
            JsonElement vendas = Json(jose.GetAsync("v1/workspaces?idAreaNegocio=1&idModulo=8").Result).GetProperty("workspaces")[0];
            Assert.Equal("SemPermissao", vendas.GetProperty("cards")[0].GetProperty("tipoBloqueio").GetString());

            // Bit 2048 is cleared from Modulos: card 1001 then reports SemModulo even for ADMIN,
            // and the list for module 2048 reports temPermissao false.
            _ambiente.Tabela(Base, "Empresa", new { ID = 1, RazaoSocial = "Empresa Teste Ltda", Versao = "2026.12", CodigoCliente = 77, Modulos = 4095 - 2048 });
            try
            {
                Assert.Equal("SemModulo", Bloqueio(Json(Cliente("ADMIN", "senha1").GetAsync("v1/workspaces/cards").Result), 1001));
                Assert.False(Json(jose.GetAsync("v1/workspaces?idAreaNegocio=1&idModulo=2048").Result).GetProperty("temPermissao").GetBoolean());
            }
            finally
            {
                _ambiente.Tabela(Base, "Empresa", new { ID = 1, RazaoSocial = "Empresa Teste Ltda", Versao = "2026.12", CodigoCliente = 77, Modulos = 4095 });
            }
        }

        [Fact]
        public void Workspace_e_criado_achado_alterado_lembrado_e_excluido()
        {
            HttpClient jose = Cliente("JOSE", "senha2");
            // The POST returns the new id; 3 follows the two seeded workspaces.
            uint id = Json(jose.PostAsJsonAsync("v1/workspaces", new { Nome = "Compras", AreaNegocio = 1, Modulo = 32 }).Result).GetUInt32();
            Assert.Equal(3u, id);
            // existe matches the name whatever its case and returns the id, or 0 when nothing
            // matches.
            Assert.Equal(id, Json(jose.GetAsync("v1/workspaces/existe?nome=COMPRAS").Result).GetUInt32());

            Assert.Equal(HttpStatusCode.OK, jose.PatchAsJsonAsync($"v1/workspaces/{id}", new { Nome = "Compras do mês" }).Result.StatusCode);
            // PATCH on the collection records the last accessed workspace for that area and
            // module, which the list then flags with ultimoAcesso.
            Assert.Equal(HttpStatusCode.OK, jose.PatchAsJsonAsync("v1/workspaces", new { id, idAreaNegocio = 1, idModulo = 32 }).Result.StatusCode);
            JsonElement lista = Json(jose.GetAsync("v1/workspaces?idAreaNegocio=1&idModulo=32").Result).GetProperty("workspaces");
            Assert.Equal("Compras do mês", lista[0].GetProperty("nome").GetString());
            Assert.Equal("JOSE", lista[0].GetProperty("nomeUsuarioCriador").GetString());
            Assert.True(lista[0].GetProperty("ultimoAcesso").GetBoolean());

            Assert.Equal(HttpStatusCode.OK, jose.DeleteAsync($"v1/workspaces/{id}").Result.StatusCode);
            Assert.Empty(Json(jose.GetAsync("v1/workspaces?idAreaNegocio=1&idModulo=32").Result).GetProperty("workspaces").EnumerateArray());
            Assert.Equal(0u, Json(jose.GetAsync("v1/workspaces/existe?nome=Compras do mês").Result).GetUInt32());
            // With the remembered workspace deleted, a bodiless POST creates a custom card in
            // workspace 0.
            Assert.Equal(0u, Json(jose.PostAsync("v1/workspaces/conteudoexterno", null).Result).GetProperty("idWorkspace").GetUInt32());
        }

        [Fact]
        public void Workspace_alheio_so_se_ve_compartilhado_e_so_o_criador_altera()
        {
            HttpClient pedro = Cliente("PEDRO", "senha4");
            JsonElement workspaces = Json(pedro.GetAsync("v1/workspaces?idAreaNegocio=1&idModulo=8").Result);
            // PEDRO sees only public workspace 1; private workspace 2 is hidden from both the list
            // and existe.
            Assert.Equal(new uint[] { 1 }, Ids(workspaces.GetProperty("workspaces")));
            Assert.False(workspaces.GetProperty("temPermissao").GetBoolean());
            Assert.Equal(0u, Json(pedro.GetAsync("v1/workspaces/existe?nome=Privado do José").Result).GetUInt32());

            // Only the creator may change or delete: others get 403, and an unknown id gets 404.
            Assert.Equal(HttpStatusCode.Forbidden, pedro.PatchAsJsonAsync("v1/workspaces/1", new { Nome = "Meu" }).Result.StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, pedro.DeleteAsync("v1/workspaces/2").Result.StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, pedro.DeleteAsync("v1/workspaces/99").Result.StatusCode);
            Assert.Equal("Permissao", Json(pedro.GetAsync("v1/workspaces/permissao").Result).GetProperty("accessLock").GetString());
            Assert.Equal("Nenhum", Json(Cliente("JOSE", "senha2").GetAsync("v1/workspaces/permissao").Result).GetProperty("accessLock").GetString());
        }

        [Fact]
        public void Alertas_vem_do_servico_remoto_para_o_usuario_da_sessao()
        {
            JsonElement alertas = Json(Cliente("JOSE", "senha2").GetAsync("v1/workspaces/alertas").Result);
            // TipoAlerta 1 from the remote file comes back as WORKSPACE; PEDRO has no key in that
            // file and gets an empty list.
            Assert.Equal("WORKSPACE", alertas[0].GetProperty("tipoAlerta").GetString());
            Assert.Equal("Vendas", alertas[0].GetProperty("nomeItem").GetString());
            Assert.Empty(Json(Cliente("PEDRO", "senha4").GetAsync("v1/workspaces/alertas").Result).EnumerateArray());
        }

        [Fact]
        public void Card_personalizado_e_criado_no_ultimo_workspace_alterado_lido_e_excluido()
        {
            HttpClient jose = Cliente("JOSE", "senha2");
            // Group 0 holds cards without a workspace, group 1 the cards inside workspaces the
            // user can see.
            JsonElement grupos = Json(jose.GetAsync("v1/workspaces/conteudoexterno").Result);
            Assert.Equal(new uint[] { 1 }, Ids(grupos[0].GetProperty("cards")));
            Assert.Equal(new uint[] { 2 }, Ids(grupos[1].GetProperty("cards")));

            // Marking workspace 2 as last accessed makes the bodiless POST create card 3 inside
            // it.
            jose.PatchAsJsonAsync("v1/workspaces", new { id = 2, idAreaNegocio = 1, idModulo = 8 }).Result.EnsureSuccessStatusCode();
            JsonElement novo = Json(jose.PostAsync("v1/workspaces/conteudoexterno", null).Result);
            Assert.Equal(3u, novo.GetProperty("id").GetUInt32());
            Assert.Equal(2u, novo.GetProperty("idWorkspace").GetUInt32());

            // TipoConteudoExterno is sent by name as HTML, and the content is read back unchanged.
            var alteracao = new { IdWorkspace = 2, TipoConteudoExterno = "HTML", Nome = "Metas", Conteudo = "<b>10</b>", UsuariosAcesso = new[] { 2 } };
            Assert.Equal(HttpStatusCode.OK, jose.PatchAsJsonAsync("v1/workspaces/conteudoexterno/3", alteracao).Result.StatusCode);
            JsonElement lido = Json(jose.GetAsync("v1/workspaces/conteudoexterno/3").Result);
            Assert.Equal("<b>10</b>", lido.GetProperty("conteudo").GetString());
            Assert.Equal(3u, Json(jose.GetAsync("v1/workspaces/conteudoexterno/existe?nome=metas").Result).GetUInt32());

            // The IdWorkspace in the DELETE body must match the card's workspace: 1 gives 404 and
            // 2 deletes.
            Assert.Equal(HttpStatusCode.NotFound, Excluir(jose, 3, 1).StatusCode);
            Assert.Equal(HttpStatusCode.OK, Excluir(jose, 3, 2).StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, jose.GetAsync("v1/workspaces/conteudoexterno/3").Result.StatusCode);
        }

        /// <summary>
        /// HttpClient.DeleteAsync takes no body, so the request is built by hand to carry
        /// IdWorkspace as JSON.
        /// </summary>
        private static HttpResponseMessage Excluir(HttpClient cliente, uint id, uint idWorkspace)
        {
            var requisicao = new HttpRequestMessage(HttpMethod.Delete, $"v1/workspaces/conteudoexterno/{id}") { Content = JsonContent.Create(new { IdWorkspace = idWorkspace }) };
            return cliente.SendAsync(requisicao).Result;
        }

        [Fact]
        public void Card_personalizado_privado_nao_se_ve_e_volta_a_disponivel_sem_o_workspace()
        {
            HttpClient pedro = Cliente("PEDRO", "senha4");
            // Card 2 is private to user 2, so PEDRO gets 404 on read and write, 0 from existe and
            // an empty group 1.
            Assert.Equal(HttpStatusCode.NotFound, pedro.GetAsync("v1/workspaces/conteudoexterno/2").Result.StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, pedro.PatchAsJsonAsync("v1/workspaces/conteudoexterno/2", new { Nome = "x" }).Result.StatusCode);
            Assert.Equal(0u, Json(pedro.GetAsync("v1/workspaces/conteudoexterno/existe?nome=Agenda do José").Result).GetUInt32());
            Assert.Empty(Json(pedro.GetAsync("v1/workspaces/conteudoexterno").Result)[1].GetProperty("cards").EnumerateArray());

            HttpClient jose = Cliente("JOSE", "senha2");
            // JOSE's seeded rights leave the custom-card permission route at Permissao.
            Assert.Equal("Permissao", Json(jose.GetAsync("v1/workspaces/conteudoexterno/permissao").Result).GetProperty("accessLock").GetString());
            // Deleting workspace 2 puts its card 2 back among the cards without a workspace, next
            // to card 1.
            jose.DeleteAsync("v1/workspaces/2").Result.EnsureSuccessStatusCode();
            Assert.Equal(new uint[] { 1, 2 }, Ids(Json(jose.GetAsync("v1/workspaces/conteudoexterno").Result)[0].GetProperty("cards")));
        }

        [Fact]
        public void Acoes_por_tipo_filtradas_por_tipo_usuario_e_origem()
        {
            HttpClient admin = Cliente("ADMIN", "senha1");
            // Unfiltered, both activity types come back and type 1 holds all three actions.
            JsonElement todas = Json(admin.GetAsync("v1/acoes").Result);
            Assert.Equal(new uint[] { 1, 3 }, Ids(todas, "tipoAtividade"));
            Assert.Equal(3, todas[0].GetProperty("acoes").GetArrayLength());

            // Type 1, user 2 and origin CRM leave one action: user 1's is dropped by user, the
            // Compras one by origin, and type 3 by type.
            JsonElement filtradas = Json(admin.GetAsync("v1/acoes?TiposAtividades=1&Usuarios=2&Origens=CRM").Result);
            Assert.Equal(new uint[] { 1 }, Ids(filtradas, "tipoAtividade"));
            Assert.Equal(1, filtradas[0].GetProperty("acoes").GetArrayLength());
        }

        [Fact]
        public void Termo_de_aceite_da_IA_vale_so_para_quem_aceitou()
        {
            HttpClient jose = Cliente("JOSE", "senha2");
            Assert.False(Json(jose.GetAsync("v1/cards/insights/termo-de-aceite").Result).GetBoolean());
            // The body names PEDRO, yet acceptance is recorded for the session's user: JOSE now
            // reads true and PEDRO still false.
            jose.PostAsJsonAsync("v1/cards/insights/termo-de-aceite/log", new { apelido = "PEDRO", hostname = "PC-JOSE", ip = "10.0.0.2" }).Result.EnsureSuccessStatusCode();

            Assert.True(Json(jose.GetAsync("v1/cards/insights/termo-de-aceite").Result).GetBoolean());
            Assert.False(Json(Cliente("PEDRO", "senha4").GetAsync("v1/cards/insights/termo-de-aceite").Result).GetBoolean());
        }

        [Fact]
        public void Insights_do_card_respondem_com_o_que_foi_enviado_e_status_do_minerador_com_a_ultima_execucao()
        {
            HttpClient admin = Cliente("ADMIN", "senha1");
            // The reply text holds the card id and one phrase per query parameter with its value.
            string texto = admin.GetStringAsync("v1/cards/insights/102?saldo=1500&vencidos=3").Result;
            Assert.Contains("102", texto);
            Assert.Contains("saldo está em 1500", texto);
            Assert.Contains("vencidos está em 3", texto);

            // Type 1 returns the UltimaExecucao text seeded in the constructor; type 9 has no row
            // and returns no text.
            Assert.Equal("2026-12-18 06:00:00", admin.GetStringAsync("v1/cards/statusminerador/1").Result);
            Assert.Equal("", admin.GetStringAsync("v1/cards/statusminerador/9").Result);
        }
    }
}
