/*
 * Tests the MIK routes under v1/IA: creating, searching, sharing and deleting specialists, the
 * trial plan, the acceptance term, saved suggestions, conversation threads and messages. The
 * constructor seeds an accepted term for ADMIN on EMPRESA_TESTE and posts a trial activation
 * through the ADMIN client, which all tests reuse as _admin. Tests tag their data with a random
 * platform code or a GUID mark, so rows left in the shared bases by other tests do not change
 * their counts. Other users are logged in through Cliente to check what each one sees or is
 * refused.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using Xunit;
using static ELDETEC.Radar.API.Tests.AmbienteTeste;

namespace ELDETEC.Radar.API.Tests
{
    [Collection("Radar")]
    public class IAControllerTests
    {
        /// <summary>
        /// Route prefix for the assistant's term, suggestion, thread and message routes.
        /// </summary>
        private const string Mik = "v1/IA/MIKEspecialista/";
        private readonly AmbienteTeste _ambiente;
        private readonly HttpClient _admin;

        public IAControllerTests(AmbienteTeste ambiente)
        {
            _ambiente = ambiente;
            // With this row ADMIN counts as having accepted the term.
            _ambiente.Tabela("EMPRESA_TESTE", "TermosAceiteIA", new { apelido = "ADMIN", hostname = "PC-ADMIN", ip = "127.0.0.1" });
            _admin = Cliente("ADMIN", "senha1");
            // The test company's one trial (refused once started) lets the supervisor manage specialists.
            _admin.PostAsJsonAsync("v1/IA/PlanoMIKEspecialista/AtivaTrial", new { Hostname = "PC-ADMIN", IP = "127.0.0.1" }).Wait();
        }

        /// <summary>
        /// Logs in and returns a client with that token, on EMPRESA_TESTE unless another base is
        /// given.
        /// </summary>
        private HttpClient Cliente(string apelido, string senha, string empresa = "EMPRESA_TESTE")
        {
            return _ambiente.Cliente(_ambiente.Login(empresa, apelido, senha).Token);
        }

        [Fact]
        public void Especialista_criado_e_achado_alterado_compartilhado_e_excluido_so_pelo_supervisor()
        {
            // A random platform code scopes the search to the specialist this test creates.
            int plataforma = Random.Shared.Next(1000, 1000000);
            string busca = $"v1/IA/BuscaEspecialistas?PlataformasIds={plataforma}";
            var tipo = new { TipoEspecialista = 1, Codigo = plataforma, Nome = "Fiscal" };
            _admin.PostAsJsonAsync("v1/IA/GravaEspecialista", new { TipoEspecialista = tipo, Instrucoes = "Apure os impostos" }).Result.EnsureSuccessStatusCode();
            // Single requires exactly one match, whose company code must equal the customer code
            // 77.
            JsonElement criado = Json(_admin.GetAsync(busca).Result).EnumerateArray().Single();
            Assert.Equal(77, criado.GetProperty("codigoEmpresaWKBanco").GetInt32());
            string id = criado.GetProperty("id").GetString();

            // Replaces the instructions and shares the specialist with JOSE, user 2.
            var alteracao = new { TipoEspecialista = tipo, Instrucoes = "Apure o ICMS", UsuariosCompartilhados = new[] { new { RadarUserID = 2, Nome = "JOSE" } } };
            _admin.PatchAsJsonAsync("v1/IA/AtualizaEspecialista/" + id, alteracao).Result.EnsureSuccessStatusCode();
            HttpClient jose = Cliente("JOSE", "senha2");
            JsonElement doJose = Json(jose.GetAsync(busca).Result).EnumerateArray().Single();
            Assert.Equal("Apure o ICMS", doJose.GetProperty("instrucoes").GetString());
            Assert.Equal(1, doJose.GetProperty("usuarioCriador").GetProperty("radarUserID").GetInt32());
            // The creator stays ADMIN, user 1, and PEDRO, not shared, finds nothing.
            Assert.Equal(0, Json(Cliente("PEDRO", "senha4").GetAsync(busca).Result).GetArrayLength());
            // JOSE is not a supervisor, so he cannot manage specialists and his delete gets 403.
            Assert.False(Json(jose.GetAsync("v1/IA/PlanoMIKEspecialista").Result).GetProperty("podeCriarEditarExcluirMik").GetBoolean());
            Assert.Equal(HttpStatusCode.Forbidden, jose.DeleteAsync("v1/IA/ExcluiEspecialista/" + id).Result.StatusCode);

            _admin.DeleteAsync("v1/IA/ExcluiEspecialista/" + id).Result.EnsureSuccessStatusCode();
            Assert.Equal(0, Json(_admin.GetAsync(busca).Result).GetArrayLength());
            // A second delete of the same id must give 404.
            Assert.Equal(HttpStatusCode.NotFound, _admin.DeleteAsync("v1/IA/ExcluiEspecialista/" + id).Result.StatusCode);
        }

        [Fact]
        public void BuscaEspecialistas_filtra_por_tipo_criador_e_data_de_mineracao()
        {
            int plataforma = Random.Shared.Next(1000, 1000000);
            // Three specialists: type 1 mined in January, type 2 mined in March and type 2 never
            // mined.
            foreach (var (tipo, mineracao) in new[] { (1, "2026-01-10 08:00:00"), (2, "2026-03-10 08:00:00"), (2, (string)null) })
                _admin.PostAsJsonAsync("v1/IA/GravaEspecialista", new { TipoEspecialista = new { TipoEspecialista = tipo, Codigo = plataforma }, DataUltimaMineracao = mineracao })
                    .Result.EnsureSuccessStatusCode();
            // Counts the specialists of this test's platform that pass the extra query filter.
            Func<string, int> conta = filtro => Json(_admin.GetAsync($"v1/IA/BuscaEspecialistas?PlataformasIds={plataforma}{filtro}").Result).GetArrayLength();

            Assert.Equal(3, conta(""));
            Assert.Equal(2, conta("&TiposEspecialistas=2"));
            // Several values of one filter widen it, and ADMIN, user 1, created all three.
            Assert.Equal(3, conta("&TiposEspecialistas=1&TiposEspecialistas=2&UsuariosCriadoresIds=1"));
            Assert.Equal(0, conta("&UsuariosCriadoresIds=2"));
            // Of January, March and never, only one passes this date filter.
            Assert.Equal(1, conta("&DataUltimaMineracao=2026-02-01"));
        }

        [Fact]
        public void Plano_e_Nenhum_ate_o_trial_que_conta_os_dias_e_nao_se_repete()
        {
            // EMPRESA_VELHA gets no trial from the constructor, so its plan starts as Nenhum and
            // writes are refused with 403.
            HttpClient admin = Cliente("ADMIN", "senha1", "EMPRESA_VELHA");
            JsonElement plano = Json(admin.GetAsync("v1/IA/PlanoMIKEspecialista").Result);
            Assert.Equal("Nenhum", plano.GetProperty("plano").GetString());
            Assert.False(plano.GetProperty("podeCriarEditarExcluirMik").GetBoolean());
            Assert.Equal(HttpStatusCode.Forbidden, admin.PostAsJsonAsync("v1/IA/GravaEspecialista", new { Instrucoes = "x" }).Result.StatusCode);

            var trial = new { Hostname = "PC-ADMIN", IP = "127.0.0.1" };
            admin.PostAsJsonAsync("v1/IA/PlanoMIKEspecialista/AtivaTrial", trial).Result.EnsureSuccessStatusCode();

            plano = Json(admin.GetAsync("v1/IA/PlanoMIKEspecialista").Result);
            Assert.Equal("Trial", plano.GetProperty("plano").GetString());
            // On the activation day the trial has 30 days left, and activating again must give
            // 409.
            Assert.Equal(30, plano.GetProperty("quantidadeDiasRestantes").GetInt32());
            Assert.True(plano.GetProperty("podeCriarEditarExcluirMik").GetBoolean());
            Assert.Equal(HttpStatusCode.Conflict, admin.PostAsJsonAsync("v1/IA/PlanoMIKEspecialista/AtivaTrial", trial).Result.StatusCode);
        }

        [Fact]
        public void Termo_de_aceite_gravado_vale_para_o_usuario_da_sessao()
        {
            HttpClient jose = Cliente("JOSE", "senha2");
            Func<HttpClient, bool> aceito = c => Json(c.GetAsync(Mik + "termo-de-aceite").Result).GetBoolean();
            Assert.False(aceito(jose));

            // The body names PEDRO but the session is JOSE's; afterwards only JOSE counts as
            // accepted, so the route must record the session's user.
            jose.PostAsJsonAsync(Mik + "termo-de-aceite/log", new { apelido = "PEDRO", hostname = "PC-JOSE", ip = "127.0.0.1" }).Result.EnsureSuccessStatusCode();

            Assert.True(aceito(jose));
            Assert.False(aceito(Cliente("PEDRO", "senha4")));
            Assert.True(aceito(_admin));
        }

        [Fact]
        public void Sugestoes_gravadas_sao_lidas_e_sem_sugestoes_vem_204()
        {
            HttpClient pedro = Cliente("PEDRO", "senha4");
            // PEDRO has no saved suggestions at first, so the read answers 204 instead of an empty
            // body.
            Assert.Equal(HttpStatusCode.NoContent, pedro.GetAsync(Mik + "le-sugestoes").Result.StatusCode);

            Assert.Equal(HttpStatusCode.OK, pedro.PatchAsJsonAsync(Mik + "grava-sugestoes", new { TopicoAtual = "Estoque", Perguntas = new[] { "Qual o mínimo?" } }).Result.StatusCode);

            JsonElement sugestoes = Json(pedro.GetAsync(Mik + "le-sugestoes").Result);
            Assert.Equal("Estoque", sugestoes.GetProperty("topicoAtual").GetString());
            Assert.Equal("Qual o mínimo?", sugestoes.GetProperty("perguntas")[0].GetString());
        }

        [Fact]
        public void Threads_do_usuario_renomeadas_buscadas_por_assunto_em_paginas_e_excluidas()
        {
            // The subject is saved with the mark uppercased but searched in lower case, so the
            // subject search is expected to ignore case.
            string marca = Guid.NewGuid().ToString("N");
            var ids = Enumerable.Range(1, 3).Select(i => Json(_admin.PostAsJsonAsync(Mik + "cria-thread", new { Assunto = "Tema" }).Result).GetProperty("id").GetString()).ToList();
            foreach (string id in ids)
                _admin.PatchAsJsonAsync(Mik + "atualiza-thread/" + id, new { Assunto = "Vendas " + marca.ToUpper() }).Result.EnsureSuccessStatusCode();
            Assert.Equal("Vendas " + marca.ToUpper(), Json(_admin.GetAsync(Mik + "le-thread/" + ids[0]).Result).GetProperty("assunto").GetString());

            // Page n of the threads matching the mark, two per page.
            Func<int, string[]> pagina = n => Json(_admin.GetAsync($"{Mik}busca-threads?Assunto={marca}&QtdItens=2&NumPagina={n}").Result)
                .EnumerateArray().Select(t => t.GetProperty("id").GetString()).ToArray();
            Assert.Equal(2, pagina(1).Length);
            // Pages 1 and 2 together must hold all three ids, in any order.
            Assert.Equal(ids.OrderBy(i => i), pagina(1).Concat(pagina(2)).OrderBy(i => i));
            // Another user reading ADMIN's thread gets 404, as if it did not exist.
            Assert.Equal(HttpStatusCode.NotFound, Cliente("JOSE", "senha2").GetAsync(Mik + "le-thread/" + ids[0]).Result.StatusCode);

            _admin.DeleteAsync(Mik + "exclui-thread/" + ids[0]).Result.EnsureSuccessStatusCode();

            Assert.Equal(HttpStatusCode.NotFound, _admin.GetAsync(Mik + "le-thread/" + ids[0]).Result.StatusCode);
            // After one of the three is deleted two remain, so page 2 of size 2 is empty and
            // answers 204.
            Assert.Equal(HttpStatusCode.NoContent, _admin.GetAsync($"{Mik}busca-threads?Assunto={marca}&QtdItens=2&NumPagina=2").Result.StatusCode);
        }

        [Fact]
        public void Mensagem_responde_a_pergunta_e_a_limpeza_de_contexto_entra_nas_mensagens_paginadas()
        {
            string id = Json(_admin.PostAsJsonAsync(Mik + "cria-thread", new { Assunto = "Caixa" }).Result).GetProperty("id").GetString();
            // A new thread has no messages yet, so the listing answers 204.
            Assert.Equal(HttpStatusCode.NoContent, _admin.GetAsync($"{Mik}mensagens-radar?ThreadId={id}").Result.StatusCode);

            JsonElement resposta = Json(_admin.PostAsJsonAsync(Mik + "mensagem-radar", new { Pergunta = "Saldo de hoje?", IdThread = id }).Result);
            Assert.Contains("Saldo de hoje?", resposta.GetProperty("resposta").GetString());
            // Clearing the context must be stored as an item between the two questions: question,
            // clear, question gives three items, so page 2 of size 2 holds only "E amanhã?".
            Assert.True(Json(_admin.PostAsync(Mik + "limpa-contexto-thread/" + id, null).Result).GetProperty("comando").GetBoolean());
            _admin.PostAsJsonAsync(Mik + "mensagem-radar", new { Pergunta = "E amanhã?", IdThread = id }).Result.EnsureSuccessStatusCode();

            JsonElement pagina = Json(_admin.GetAsync($"{Mik}mensagens-radar?ThreadId={id}&NumPagina=2&QtdItens=2").Result);
            Assert.Equal("E amanhã?", pagina.EnumerateArray().Single().GetProperty("pergunta").GetString());
        }

        [Fact]
        public void Mensagem_sem_pergunta_ou_de_thread_alheia_e_recusada()
        {
            var mensagem = new { Pergunta = "Oi", IdThread = Guid.NewGuid() };
            // A whitespace-only question must give 400, and a thread id that does not exist must
            // give 404.
            Assert.Equal(HttpStatusCode.BadRequest, _admin.PostAsJsonAsync(Mik + "mensagem-radar", new { Pergunta = " ", mensagem.IdThread }).Result.StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, _admin.PostAsJsonAsync(Mik + "mensagem-radar", mensagem).Result.StatusCode);
        }
    }
}
