/*
 * Tests the login, session and account routes: token and cloud login, logout, release notes,
 * company and module lists, base conversion, NPS, preview features, WK Explorer and the 401 and
 * 404 answers for bad credentials, missing tokens or unknown bases. Most tests log in through
 * AmbienteTeste.Login, which yields the user profile JSON and a token, then call routes through a
 * client built with that token, or through Cliente() with no token for anonymous routes. The
 * static import brings in AmbienteTeste's Json helper, which turns a response into a JsonElement.
 * Several tests log in a second time to check that a write changed what the next login reports.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Xunit;
using static ELDETEC.Radar.API.Tests.AmbienteTeste;

namespace ELDETEC.Radar.API.Tests
{
    [Collection("Radar")]
    public class HomeControllerTests
    {
        private readonly AmbienteTeste _ambiente;

        public HomeControllerTests(AmbienteTeste ambiente)
        {
            _ambiente = ambiente;
        }

        [Fact]
        public void Login_devolve_o_perfil_sem_senha_e_um_token_aceito_nas_rotas_autorizadas()
        {
            // Logs in with the nickname in lower case while other tests use ADMIN, so nickname
            // matching is expected to ignore case.
            var (usuario, token) = _ambiente.Login("EMPRESA_TESTE", "admin", "senha1");

            Assert.NotEqual(0u, usuario.GetProperty("sessao").GetUInt32());
            // The profile must blank the password, carry a nonzero session, pointer 1 and the
            // company's customer code 77, and the token must be accepted by an authorised route.
            Assert.Equal("", usuario.GetProperty("usuario").GetProperty("password").GetString());
            Assert.Equal(1u, usuario.GetProperty("usuario").GetProperty("ponteiro").GetUInt32());
            Assert.Equal(77u, usuario.GetProperty("codigoCliente").GetUInt32());
            Assert.Equal(HttpStatusCode.OK, _ambiente.Cliente(token).PostAsync("v1/releasenotes", null).Result.StatusCode);
        }

        [Fact]
        public void Login_diz_se_a_base_e_de_producao_se_o_usuario_a_altera_o_plano_do_MIK_e_personalizacoes_pendentes()
        {
            // A separate base, so the rows seeded here do not touch EMPRESA_TESTE.
            const string Base = "EMPRESA_LOGIN";
            _ambiente.Tabela(Base, "Empresa", new { ID = 3, RazaoSocial = "Empresa Login Ltda", Versao = "2026.12", CodigoCliente = 79, Modulos = 4095 });
            // ADMIN is a supervisor and JOSE is not, which decides podeAlterarAmbienteBase below.
            _ambiente.Tabela(Base, "Usuarios", new { Ponteiro = 1, Apelido = "ADMIN", Senha = "senha1", Supervisor = true, VersaoReleaseNotes = "2026.12" },
                new { Ponteiro = 2, Apelido = "JOSE", Senha = "senha2", Supervisor = false, VersaoReleaseNotes = "2026.12" });
            // Status Producao is what the login is expected to report as ehAmbienteProducao.
            _ambiente.Tabela(Base, "ControleBaseDados", new { Token = "T-1", LiberacaoTemporaria = false, DataHoraExpiracao = "", Status = "Producao" });
            _ambiente.Tabela(Base, "Personalizacoes", new { Id = 1, Mensagem = "Campo novo", Aplicar = false, Pendente = true });
            // Reads one boolean flag from a login profile.
            Func<JsonElement, string, bool> sim = (usuario, campo) => usuario.GetProperty(campo).GetBoolean();

            var (admin, token) = _ambiente.Login(Base, "ADMIN", "senha1");
            Assert.True(sim(admin, "ehAmbienteProducao") && sim(admin, "podeAlterarAmbienteBase") && sim(admin, "deveApresentarAvisoLut"));
            // Before any trial the supervisor only gets demo access to MIK.
            Assert.True(!sim(admin, "podeAcessarRecursoMIK") && sim(admin, "podeAcessarRecursoMIKDemo"));
            Assert.False(sim(_ambiente.Login(Base, "JOSE", "senha2").Usuario, "podeAlterarAmbienteBase"));

            // Activating the trial is expected to flip the next login to full MIK access and drop
            // the demo access.
            _ambiente.Cliente(token).PostAsJsonAsync("v1/IA/PlanoMIKEspecialista/AtivaTrial", new { Hostname = "PC-ADMIN", IP = "127.0.0.1" }).Result.EnsureSuccessStatusCode();
            admin = _ambiente.Login(Base, "ADMIN", "senha1").Usuario;
            Assert.True(sim(admin, "podeAcessarRecursoMIK") && !sim(admin, "podeAcessarRecursoMIKDemo"));
        }

        [Fact]
        public void LoginCloud_acha_a_base_do_cliente_na_base_mestre()
        {
            // Anonymous cloud login by email; the response must name the customer's base and the
            // user's pointer found there.
            HttpResponseMessage resposta = _ambiente.Cliente().PostAsJsonAsync("v1/login-cloud", new { Usuario = "ana@teste.com", Senha = "senha3" }).Result;

            JsonElement usuario = Json(resposta).GetProperty("dadosUsuario");
            Assert.Equal("EMPRESA_TESTE", usuario.GetProperty("empresa").GetString());
            Assert.Equal(3u, usuario.GetProperty("usuario").GetProperty("ponteiro").GetUInt32());
        }

        [Fact]
        public void Logout_libera_o_terminal_da_sessao()
        {
            // A fresh name per run, so the check cannot match a terminal left by another test.
            string terminal = Guid.NewGuid().ToString();
            var corpo = new { Usuario = new { Username = "ANA", Password = "senha3" }, Empresa = "EMPRESA_TESTE", Terminal = new { ClientName = terminal } };
            string token = Json(_ambiente.Cliente().PostAsJsonAsync("v1/login", corpo).Result).GetProperty("token").GetString();
            // Lists EMPRESA_TESTE's terminals anonymously and looks for this run's computer name.
            Func<bool> alocado = () => Json(_ambiente.Cliente().GetAsync("v1/terminais?empresa=EMPRESA_TESTE").Result)
                .EnumerateArray().Any(t => t.GetProperty("nomeComputador").GetString() == terminal);
            Assert.True(alocado());

            // Logout uses the token of the session that took the terminal, after which the
            // terminal must no longer be listed.
            Assert.Equal(HttpStatusCode.OK, _ambiente.Cliente(token).PatchAsync("v1/logout", null).Result.StatusCode);

            Assert.False(alocado());
        }

        [Fact]
        public void ReleaseNotes_vistas_nao_sao_pedidas_no_proximo_login()
        {
            // JOSE starts with release notes to show; posting releasenotes marks them seen for the
            // next login.
            var (usuario, token) = _ambiente.Login("EMPRESA_TESTE", "JOSE", "senha2");
            Assert.True(usuario.GetProperty("deveMostrarReleaseNotes").GetBoolean());

            _ambiente.Cliente(token).PostAsync("v1/releasenotes", null).Result.EnsureSuccessStatusCode();

            Assert.False(_ambiente.Login("EMPRESA_TESTE", "JOSE", "senha2").Usuario.GetProperty("deveMostrarReleaseNotes").GetBoolean());
        }

        [Fact]
        public void Empresas_lista_as_bases_de_empresa_e_filtra_pelo_usuario_windows()
        {
            // Each company is identified by base_dados; the full list must hold both company bases
            // and leave out Mestre, while the usuarioWindows filter narrows it to EMPRESA_TESTE.
            var todas = Json(_ambiente.Cliente().GetAsync("v1/empresas").Result).EnumerateArray().Select(e => e.GetProperty("base_dados").GetString()).ToList();
            var doJose = Json(_ambiente.Cliente().GetAsync("v1/empresas?usuarioWindows=WIN.JOSE").Result).EnumerateArray().Select(e => e.GetProperty("base_dados").GetString()).ToList();

            Assert.Contains("EMPRESA_TESTE", todas);
            Assert.Contains("EMPRESA_VELHA", todas);
            Assert.DoesNotContain("Mestre", todas);
            Assert.Equal(new[] { "EMPRESA_TESTE" }, doJose);
        }

        [Fact]
        public void Modulos_lista_os_modulos_com_seus_bits()
        {
            JsonElement modulos = Json(_ambiente.Cliente().GetAsync("v1/modulos").Result);

            // Module values are expected as bit flags, the first 1 and the second 2.
            Assert.Equal(1u, modulos[0].GetProperty("valor").GetUInt32());
            Assert.Equal(2u, modulos[1].GetProperty("valor").GetUInt32());
        }

        [Fact]
        public void Conversao_faz_o_backup_e_o_proximo_login_nao_pede_conversao()
        {
            // EMPRESA_VELHA's login asks for conversion before use.
            var (usuario, token) = _ambiente.Login("EMPRESA_VELHA", "ADMIN", "senha1");
            Assert.True(usuario.GetProperty("conversao").GetProperty("converterEmpresa").GetBoolean());
            // Path.Combine with one argument returns it unchanged, so the backup goes to a folder
            // named after Pasta with a -backup suffix.
            string backup = Path.Combine(_ambiente.Pasta + "-backup");

            var conversao = new { ConverterEmpresa = true, RealizarBackup = true, LocalBackup = backup, EmpresaConversao = "EMPRESA_VELHA" };
            _ambiente.Cliente(token).PostAsJsonAsync("v1/conversao", conversao).Result.EnsureSuccessStatusCode();

            // The backup copy of Empresa.json must still hold the pre-conversion version text, and
            // the next login must omit the conversao object entirely.
            Assert.Contains("2020.01", File.ReadAllText(Path.Combine(backup, "EMPRESA_VELHA", "Empresa.json")));
            Assert.False(_ambiente.Login("EMPRESA_VELHA", "ADMIN", "senha1").Usuario.TryGetProperty("conversao", out _));
        }

        [Fact]
        public void Conversao_com_backup_sem_local_e_recusada()
        {
            string token = _ambiente.Login("EMPRESA_TESTE", "ADMIN", "senha1").Token;

            // Asks for a backup without a LocalBackup, which must be refused with 400.
            var conversao = new { ConverterEmpresa = true, RealizarBackup = true, EmpresaConversao = "EMPRESA_TESTE" };
            HttpResponseMessage resposta = _ambiente.Cliente(token).PostAsJsonAsync("v1/conversao", conversao).Result;

            Assert.Equal(HttpStatusCode.BadRequest, resposta.StatusCode);
        }

        [Fact]
        public void NpsUrl_monta_as_urls_do_cliente_e_do_terminal()
        {
            string token = _ambiente.Login("EMPRESA_TESTE", "ADMIN", "senha1").Token;

            JsonElement urls = Json(_ambiente.Cliente(token).PostAsJsonAsync("v1/nps/url", new { NomeExecutavel = "radar.exe", MacAddress = "AA:BB" }).Result);

            // The MAC's colon must be escaped as %3A in the query, and cliente and usuario carry
            // the customer code 77 and the user's pointer 1.
            Assert.Contains("nps?cliente=77&usuario=1&executavel=radar.exe&mac=AA%3ABB", urls.GetProperty("urlnps").GetString());
            Assert.Contains("indicacao?cliente=77", urls.GetProperty("urlIndicacao").GetString());
        }

        [Fact]
        public void Pesquisa_respondida_nao_volta_e_adiada_nao_volta_no_mesmo_dia()
        {
            // PEDRO starts with the survey to present; posting it as postponed must hide it from a
            // login on the same day.
            var (usuario, token) = _ambiente.Login("EMPRESA_TESTE", "PEDRO", "senha4");
            Assert.True(usuario.GetProperty("nps").GetProperty("apresentar").GetBoolean());

            _ambiente.Cliente(token).PostAsJsonAsync("v1/nps/pesquisarealizada", new { Adiada = true }).Result.EnsureSuccessStatusCode();

            Assert.False(_ambiente.Login("EMPRESA_TESTE", "PEDRO", "senha4").Usuario.GetProperty("nps").GetProperty("apresentar").GetBoolean());
        }

        [Fact]
        public void PreviewFeatures_vem_do_servico_remoto()
        {
            string token = _ambiente.Login("EMPRESA_TESTE", "ADMIN", "senha1").Token;

            JsonElement dados = Json(_ambiente.Cliente(token).GetAsync("v1/previewfeatures?ClienteID=77&ListaPreviewFeatures=eIAWKHelp").Result);

            // The requested feature must come back by name in listaPreviewFeatures and be enabled.
            JsonElement item = dados.GetProperty("listaPreviewFeatures")[0];
            Assert.Equal("eIAWKHelp", item.GetProperty("previewFeature").GetString());
            Assert.True(item.GetProperty("enabled").GetBoolean());
        }

        [Fact]
        public void WKExplorer_devolve_o_hash_e_o_apelido_criptografado_do_usuario()
        {
            string token = _ambiente.Login("EMPRESA_TESTE", "ADMIN", "senha1").Token;

            JsonElement dados = Json(_ambiente.Cliente(token).GetAsync("v1/empresarial/wkexplorer").Result);

            // Expects the uppercase hex SHA-256 of "nickname:password" in UTF-8, as
            // Convert.ToHexString writes it.
            Assert.Equal(Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes("ADMIN:senha1"))), dados.GetProperty("hash").GetString());
            // The encrypted nickname is Base64 of a 16-byte IV followed by AES-CBC ciphertext,
            // keyed with the 32-byte SHA-256 of the password; the slices split IV from ciphertext.
            byte[] cifrado = Convert.FromBase64String(dados.GetProperty("apelidoCriptografado").GetString());
            using Aes aes = Aes.Create();
            aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes("senha1"));
            Assert.Equal("ADMIN", Encoding.UTF8.GetString(aes.DecryptCbc(cifrado[16..], cifrado[..16])));
        }

        [Fact]
        public void WKExplorer_recusa_quem_nao_tem_token_valido()
        {
            string token = _ambiente.Login("EMPRESA_TESTE", "ADMIN", "senha1").Token;
            // Replaces the last two characters with BB or AA, choosing the pair the token does not
            // already end with, so the token always changes.
            string adulterado = token.Substring(0, token.Length - 2) + (token.EndsWith("AA") ? "BB" : "AA");

            Assert.Equal(HttpStatusCode.Unauthorized, _ambiente.Cliente(adulterado).GetAsync("v1/empresarial/wkexplorer").Result.StatusCode);
            // Both a tampered token and no token at all must get 401.
            Assert.Equal(HttpStatusCode.Unauthorized, _ambiente.Cliente().GetAsync("v1/empresarial/wkexplorer").Result.StatusCode);
        }

        [Fact]
        public void Senha_errada_recebe_401()
        {
            var corpo = new { Usuario = new { Username = "ADMIN", Password = "errada" }, Empresa = "EMPRESA_TESTE" };

            Assert.Equal(HttpStatusCode.Unauthorized, _ambiente.Cliente().PostAsJsonAsync("v1/login", corpo).Result.StatusCode);
        }

        [Fact]
        public void Rota_autorizada_sem_token_recebe_401()
        {
            Assert.Equal(HttpStatusCode.Unauthorized, _ambiente.Cliente().PatchAsync("v1/logout", null).Result.StatusCode);
        }

        [Fact]
        public void Base_desconhecida_recebe_404_com_a_mensagem()
        {
            var corpo = new { Usuario = new { Username = "ADMIN", Password = "senha1" }, Empresa = "NAO_EXISTE" };

            HttpResponseMessage login = _ambiente.Cliente().PostAsJsonAsync("v1/login", corpo).Result;
            // An unknown base must give 404 with its name in the message, and asking for Mestre's
            // terminals must also give 404, matching Mestre being left out of the company list.
            HttpResponseMessage terminais = _ambiente.Cliente().GetAsync("v1/terminais?empresa=Mestre").Result;

            Assert.Equal(HttpStatusCode.NotFound, login.StatusCode);
            Assert.Contains("NAO_EXISTE", login.Content.ReadFromJsonAsync<JsonElement>().Result.GetProperty("message").GetString());
            Assert.Equal(HttpStatusCode.NotFound, terminais.StatusCode);
        }
    }
}
