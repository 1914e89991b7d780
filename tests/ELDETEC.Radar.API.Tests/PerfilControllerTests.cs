/*
 * Checks the profile endpoints under v1/perfis through an ADMIN session opened in the constructor.
 * The tests cover reading and partly updating a profile, password changes against the policy list,
 * and the option lists for job, sector and communication. PerfisUsuarios is reset for every test.
 * The password test restores Usuarios.json in finally because the shared fixture keeps that file
 * for later tests.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.RegularExpressions;
using Xunit;

namespace ELDETEC.Radar.API.Tests
{
    [Collection("Radar")]
    public class PerfilControllerTests
    {
        private const string Base = "EMPRESA_TESTE";
        private readonly AmbienteTeste _ambiente;
        private readonly HttpClient _cliente;

        public PerfilControllerTests(AmbienteTeste ambiente)
        {
            _ambiente = ambiente;
            _ambiente.Tabela(Base, "PerfisUsuarios");
            _cliente = _ambiente.Cliente(_ambiente.Login(Base, "ADMIN", "senha1").Token);
        }

        /// <summary>
        /// Prefixes the route, asserts 200 and parses the body, so a failing GET stops the test
        /// right here.
        /// </summary>
        private JsonElement Get(string rota)
        {
            HttpResponseMessage resposta = _cliente.GetAsync("v1/perfis/" + rota).Result;
            Assert.Equal(HttpStatusCode.OK, resposta.StatusCode);
            return resposta.Content.ReadFromJsonAsync<JsonElement>().Result;
        }

        [Fact]
        public void Perfil_alterado_e_lido_de_volta_pelo_id_da_rota_mantendo_o_que_nao_foi_enviado()
        {
            Assert.Equal("JOSE", Get("2").GetProperty("nomeCompleto").GetString());

            var alteracao = new { id = 3, nomeCompleto = "José da Silva", emailPessoal = "jose@x.com", setor = new { descricao = "Financeiro", valor = 2 }, comunicacoes = 5 };
            // The body's id 3 is ignored: the route id 2 decides which profile changes, as the
            // later read of profile 3 confirms.
            Assert.Equal(HttpStatusCode.OK, _cliente.PatchAsJsonAsync("v1/perfis/2", alteracao).Result.StatusCode);
            // A second PATCH carrying only nroCelular keeps every field set by the first one.
            _cliente.PatchAsJsonAsync("v1/perfis/2", new { nroCelular = "99999" }).Result.EnsureSuccessStatusCode();

            JsonElement perfil = Get("2");
            Assert.Equal("José da Silva", perfil.GetProperty("nomeCompleto").GetString());
            Assert.Equal("jose@x.com", perfil.GetProperty("emailPessoal").GetString());
            Assert.Equal("99999", perfil.GetProperty("nroCelular").GetString());
            Assert.Equal(2, perfil.GetProperty("setor").GetProperty("valor").GetInt32());
            Assert.Equal(5u, perfil.GetProperty("comunicacoes").GetUInt32());
            Assert.Equal("ANA", Get("3").GetProperty("nomeCompleto").GetString());
            Assert.Equal(HttpStatusCode.NotFound, _cliente.GetAsync("v1/perfis/99").Result.StatusCode);
        }

        [Fact]
        public void Senha_nova_segue_as_politicas_inclusive_a_do_apelido()
        {
            var politicas = Get("4/politicas").EnumerateArray().Select(p => p.GetProperty("regexPolitica").GetString()).ToList();
            // At least one policy rejects a password that holds the login name in mixed case, and
            // every policy accepts the stronger candidate.
            Assert.Contains(politicas, r => !Regex.IsMatch("xPeDrOx#2026", r));
            Assert.All(politicas, r => Assert.Matches(r, "Segura#2026"));

            string usuarios = Path.Combine(_ambiente.Pasta, Base, "Usuarios.json");
            string original = File.ReadAllText(usuarios);
            try
            {
                // Each weak candidate is refused with 400.
                foreach (string fraca in new[] { "Cur#1a", "xPeDrOx#2026", "semsimbolo2026A" })
                    Assert.Equal(HttpStatusCode.BadRequest, _cliente.PatchAsJsonAsync("v1/perfis/4", new { senha = fraca }).Result.StatusCode);
                // The old password is still used to log in after the refused changes.
                _ambiente.Login(Base, "PEDRO", "senha4");

                _cliente.PatchAsJsonAsync("v1/perfis/4", new { senha = "Segura#2026" }).Result.EnsureSuccessStatusCode();
                // The accepted password opens a session for user 4, and the profile reply never
                // includes senha.
                Assert.Equal(4u, _ambiente.Login(Base, "PEDRO", "Segura#2026").Usuario.GetProperty("usuario").GetProperty("ponteiro").GetUInt32());
                Assert.False(Get("4").TryGetProperty("senha", out _));
            }
            finally
            {
                File.WriteAllText(usuarios, original);
            }
        }

        [Fact]
        public void Opcoes_de_cargo_setor_e_comunicacao()
        {
            Assert.NotEmpty(Get("cargos").EnumerateArray());
            Assert.Contains(Get("setores").EnumerateArray(), s => s.GetProperty("descricao").GetString() == "Financeiro");
            // v & (v - 1) is 0 only for 0 and powers of two, e.g. 4 & 3 = 0 but 6 & 5 = 4, so each
            // communication value is a single flag.
            Assert.All(Get("comunicacoes").EnumerateArray().Select(c => c.GetProperty("valor").GetInt32()), v => Assert.Equal(0, v & (v - 1)));
        }
    }
}
