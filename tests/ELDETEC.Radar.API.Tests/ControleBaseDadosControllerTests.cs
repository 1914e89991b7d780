/*
 * Exercises the database-control endpoints: the production status, the production-bases check, the
 * paged history and the token operations the portal refuses. The constructor writes this base's
 * control row with a temporary release expiring tomorrow. It also adds a production row under
 * EMPRESA_VELHA with another token and seeds three history rows, then logs in as ADMIN. Tests read
 * through Get, which asserts status 200, and Controle rewrites the expiry so a test can move it
 * into the past.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using Xunit;

namespace ELDETEC.Radar.API.Tests
{
    [Collection("Radar")]
    public class ControleBaseDadosControllerTests
    {
        private const string Base = "EMPRESA_TESTE";
        private readonly AmbienteTeste _ambiente;
        private readonly HttpClient _cliente;

        public ControleBaseDadosControllerTests(AmbienteTeste ambiente)
        {
            _ambiente = ambiente;
            Controle(DateTime.Now.AddDays(1));
            // A production base with a different token; the first test shows it does not count
            // once this base's release has expired.
            _ambiente.Tabela("EMPRESA_VELHA", "ControleBaseDados", new { Token = "OUTRO", LiberacaoTemporaria = false, DataHoraExpiracao = "", Status = "Producao", EhProducao = true });
            _ambiente.Tabela(Base, "HistoricoControleBaseDados",
                new { Id = 3, Usuario = 2, NomeUsuario = "JOSE", Token = "T-3", LiberacaoTemporaria = true, DataHoraOperacao = "2026-03-01 10:00:00", Status = "Producao" },
                new { Id = 2, Usuario = 1, NomeUsuario = "ADMIN", Token = "T-2", LiberacaoTemporaria = false, DataHoraOperacao = "2026-02-01 10:00:00", Status = "DesvinculadoUsuario" },
                new { Id = 1, Usuario = 1, NomeUsuario = "ADMIN", Token = "T-1", LiberacaoTemporaria = true, DataHoraOperacao = "2026-01-01 10:00:00", Status = "Producao" });
            _cliente = _ambiente.Cliente(_ambiente.Login(Base, "ADMIN", "senha1").Token);
        }

        /// <summary>
        /// Writes the control row with the expiry as yyyy-MM-dd HH:mm:ss. The expiry test calls it
        /// a second time and relies on the new value replacing the old one.
        /// </summary>
        private void Controle(DateTime expiracao)
        {
            _ambiente.Tabela(Base, "ControleBaseDados", new { Token = "T-3", LiberacaoTemporaria = true, DataHoraExpiracao = expiracao.ToString("yyyy-MM-dd HH:mm:ss"), Status = "Producao", EhProducao = true });
        }

        private JsonElement Get(string rota)
        {
            HttpResponseMessage resposta = _cliente.GetAsync("v1/controle-base-dados" + rota).Result;
            Assert.Equal(HttpStatusCode.OK, resposta.StatusCode);
            return resposta.Content.ReadFromJsonAsync<JsonElement>().Result;
        }

        /// <summary>
        /// Returns the history ids in the order the endpoint lists them.
        /// </summary>
        private uint[] Ids(string consulta) => Get("/historico" + consulta).GetProperty("conteudo").EnumerateArray().Select(h => h.GetProperty("id").GetUInt32()).ToArray();

        [Fact]
        public void Liberacao_temporaria_vale_ate_expirar_e_so_conta_bases_do_mesmo_cliente()
        {
            Assert.True(Get("").GetProperty("ehProducao").GetBoolean());
            Assert.True(Get("/consultar-bases-producao").GetProperty("temBasesProducao").GetBoolean());

            // Moving the expiry a minute into the past turns the status to
            // LiberacaoTemporariaExpirada, and the base stops counting as production.
            Controle(DateTime.Now.AddMinutes(-1));
            JsonElement controle = Get("");
            Assert.Equal("LiberacaoTemporariaExpirada", controle.GetProperty("status").GetString());
            Assert.False(controle.GetProperty("ehProducao").GetBoolean());
            // EMPRESA_VELHA is still marked as production, yet the check answers false.
            Assert.False(Get("/consultar-bases-producao").GetProperty("temBasesProducao").GetBoolean());
        }

        [Fact]
        public void Historico_filtra_por_usuario_liberacao_e_texto_e_pagina()
        {
            // Newest first: 3, 2, 1.
            Assert.Equal(new uint[] { 3, 2, 1 }, Ids(""));
            Assert.Equal(new uint[] { 2, 1 }, Ids("?Usuario=1"));
            Assert.Equal(new uint[] { 1 }, Ids("?Usuario=1&LiberacaoTemporaria=true"));
            // The text filter matches the user name JOSE regardless of case.
            Assert.Equal(new uint[] { 3 }, Ids("?Filtro=jose"));
            // ADMIN owns rows 2 and 1; with one row per page, page 2 holds 1.
            Assert.Equal(new uint[] { 1 }, Ids("?Filtro=admin&QtdItens=1&NumPagina=2"));

            JsonElement pagina = Get("/historico?QtdItens=2&IncluirCabecalho=true");
            // Three rows at two per page give two pages, with a next page after the first.
            Assert.Equal(2, pagina.GetProperty("paginacao").GetProperty("totalPaginas").GetInt32());
            Assert.True(pagina.GetProperty("paginacao").GetProperty("temProxima").GetBoolean());
            Assert.Contains(pagina.GetProperty("cabecalho").EnumerateArray(), c => c.GetProperty("propriedade").GetString() == "nomeUsuario");
        }

        [Fact]
        public void Portal_recusa_token_vinculo_e_desvinculo_e_a_base_nao_muda()
        {
            // All three token operations are sent, and each must be refused with 403 and errorCode
            // 3.
            HttpResponseMessage[] respostas =
            {
                _cliente.PostAsync("v1/controle-base-dados/solicitar-token", null).Result,
                _cliente.PatchAsJsonAsync("v1/controle-base-dados/vincular-token", new { Token = "NOVO" }).Result,
                _cliente.DeleteAsync("v1/controle-base-dados/desvincular-token").Result
            };

            foreach (HttpResponseMessage resposta in respostas)
            {
                Assert.Equal(HttpStatusCode.Forbidden, resposta.StatusCode);
                Assert.Equal(3, resposta.Content.ReadFromJsonAsync<JsonElement>().Result.GetProperty("errorCode").GetInt32());
            }
            // The token and status are unchanged after the refusals.
            JsonElement controle = Get("");
            Assert.Equal("T-3", controle.GetProperty("token").GetString());
            Assert.Equal("Producao", controle.GetProperty("status").GetString());
            // Each refusal is logged as CanceladoPortal. Newest first, so the middle entry is the
            // vincular call, which carries the NOVO token.
            JsonElement recentes = Get("/historico?QtdItens=3").GetProperty("conteudo");
            Assert.All(recentes.EnumerateArray(), h => Assert.Equal("CanceladoPortal", h.GetProperty("status").GetString()));
            Assert.Equal("NOVO", recentes[1].GetProperty("token").GetString());
        }
    }
}
