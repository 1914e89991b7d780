using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Xunit;

namespace ELDETEC.Radar.API.Tests
{
    /// <summary>
    /// A temporary company database written here, the remote stand-in on a free loopback port and
    /// the API through its own Program and Startup.
    /// </summary>
    public class AmbienteTeste : IDisposable
    {
        public string Pasta { get; }
        private readonly WebApplication _remoto;
        private readonly WebApplicationFactory<Program> _fabrica;

        public AmbienteTeste()
        {
            // CreateTempSubdirectory makes a new, uniquely named folder, so each fixture starts
            // with no leftover tables. Each subfolder that Tabela creates inside it is one company
            // database.
            Pasta = Directory.CreateTempSubdirectory("radar-testes").FullName;
            // CodigoCliente 77 is the key under which previewfeatures.json below switches a
            // feature on for this company.
            Tabela("EMPRESA_TESTE", "Empresa", new { ID = 1, RazaoSocial = "Empresa Teste Ltda", Versao = "2026.12", CodigoCliente = 77, Modulos = 4095 });
            Tabela("EMPRESA_TESTE", "Usuarios",
                new { Ponteiro = 1, Apelido = "ADMIN", Senha = "senha1", Supervisor = true, UsuarioWindows = "win.admin", VersaoReleaseNotes = "2026.12" },
                new { Ponteiro = 2, Apelido = "JOSE", Senha = "senha2", Supervisor = false, UsuarioWindows = "win.jose", VersaoReleaseNotes = "2025.01" },
                new { Ponteiro = 3, Apelido = "ANA", Senha = "senha3", Supervisor = false, UsuarioWindows = "", VersaoReleaseNotes = "2026.12" },
                new { Ponteiro = 4, Apelido = "PEDRO", Senha = "senha4", Supervisor = false, UsuarioWindows = "", VersaoReleaseNotes = "2026.12" });
            Tabela("EMPRESA_VELHA", "Empresa", new { ID = 2, RazaoSocial = "Empresa Velha S.A.", Versao = "2020.01", CodigoCliente = 78, Modulos = 4095 });
            Tabela("EMPRESA_VELHA", "Usuarios", new { Ponteiro = 1, Apelido = "ADMIN", Senha = "senha1", Supervisor = true, UsuarioWindows = "win.admin", VersaoReleaseNotes = "2026.12" });
            Tabela("Mestre", "UsuariosCloud", new { Usuario = "ana@teste.com", BaseDados = "EMPRESA_TESTE", Apelido = "ANA" });

            string pastaRemoto = Path.Combine(Pasta, "..", Path.GetFileName(Pasta) + "-remoto");
            Directory.CreateDirectory(pastaRemoto);
            File.WriteAllText(Path.Combine(pastaRemoto, "previewfeatures.json"), "{ \"77\": { \"eIAWKHelp\": true } }");
            // Port 0 lets the OS pick a free port. The real address is known only after
            // StartAsync, which is why Urls is read after it.
            _remoto = ServicosRemotos.Program.Cria(new[] { "--urls", "http://127.0.0.1:0", "--Dados:Pasta", pastaRemoto });
            _remoto.StartAsync().Wait();

            var configuracao = new Dictionary<string, string>
            {
                ["BaseDados:Pasta"] = Pasta,
                ["URIBase"] = _remoto.Urls.First() + "/",
                ["Token:Chave"] = "chave-dos-testes-com-mais-de-32-caracteres"
            };
            // The factory builds the API host on the first CreateClient, with these in-memory
            // settings added to its configuration.
            _fabrica = new WebApplicationFactory<Program>().WithWebHostBuilder(b =>
                b.ConfigureAppConfiguration((_, c) => c.AddInMemoryCollection(configuracao)));
        }

        /// <summary>
        /// Writes the whole table file and overwrites any earlier one. Called with no records, it
        /// writes an empty list, which empties the table.
        /// </summary>
        public void Tabela(string baseDados, string tabela, params object[] registros)
        {
            Directory.CreateDirectory(Path.Combine(Pasta, baseDados));
            File.WriteAllText(Path.Combine(Pasta, baseDados, tabela + ".json"), JsonSerializer.Serialize(registros));
        }

        public HttpClient Cliente(string token = null)
        {
            HttpClient cliente = _fabrica.CreateClient();
            if (token != null)
                cliente.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            return cliente;
        }

        /// <summary>
        /// Logs in and returns the profiler and the token.
        /// </summary>
        public (JsonElement Usuario, string Token) Login(string empresa, string apelido, string senha)
        {
            var corpo = new { Usuario = new { Username = apelido, Password = senha }, Empresa = empresa, Terminal = new { ClientName = "PC-" + apelido } };
            HttpResponseMessage resposta = Cliente().PostAsJsonAsync("v1/login", corpo).Result;
            // A rejected login throws here, so a wrong password fails the test at login and not at
            // its own assertion.
            resposta.EnsureSuccessStatusCode();
            JsonElement json = resposta.Content.ReadFromJsonAsync<JsonElement>().Result;
            return (json.GetProperty("dadosUsuario"), json.GetProperty("token").GetString());
        }

        /// <summary>
        /// The body of an answer that must be 200.
        /// </summary>
        public static JsonElement Json(HttpResponseMessage resposta)
        {
            Assert.Equal(System.Net.HttpStatusCode.OK, resposta.StatusCode);
            return resposta.Content.ReadFromJsonAsync<JsonElement>().Result;
        }

        public void Dispose()
        {
            _fabrica.Dispose();
            _remoto.StopAsync().Wait();
        }
    }

    /// <summary>
    /// xUnit creates one AmbienteTeste for every class marked Collection("Radar") and runs their
    /// tests one at a time, which the shared table files need.
    /// </summary>
    [CollectionDefinition("Radar")]
    public class ColecaoRadar : ICollectionFixture<AmbienteTeste>
    {
    }
}
