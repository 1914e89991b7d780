// Stand-in for the MIK assistant service: per client (mik/{cliente}) the specialists, the plan and
// its trial, and per user the chat threads with their messages and the suggested next questions.
// It keeps what it is sent (files mik-*.json) and answers plainly: no model, the reply is built
// from the question. No plan is ever bought here: the plan is Nenhum until the program's trial job
// starts the one trial, which lasts DiasTrial days from its start date.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ServicosRemotos
{
    public static class Assistente
    {
        private const int DiasTrial = 30;
        private const int UsuariosTrial = 5;

        public class Trial
        {
            public string DataInicio { get; set; }
            public int UsuarioRadarID { get; set; }
            public string Hostname { get; set; }
            public string IP { get; set; }
        }

        public class Mensagem
        {
            public string Pergunta { get; set; }
            public string Resposta { get; set; }
            public string DataHora { get; set; }
            public bool Comando { get; set; }
        }

        public class Conversa
        {
            public string Id { get; set; }
            public string Assunto { get; set; }
            public string DataHoraUltimaInteracao { get; set; }
            public List<Mensagem> Mensagens { get; set; } = new List<Mensagem>();
        }

        public class Sugestoes
        {
            public string TopicoAtual { get; set; }
            public List<string> Perguntas { get; set; }
        }

        private static string Agora() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        private static object Resumo(Conversa c) => new { c.Id, c.Assunto, c.DataHoraUltimaInteracao };

        public static void Mapeia(WebApplication app, Dados dados)
        {
            MapeiaPlanoEEspecialistas(app, dados);

            string threads = "/mik/{cliente}/usuarios/{usuario}/threads";
            // The user's threads, one of them (null when it is not the user's) and saving them.
            List<Conversa> Conversas(string cliente, string usuario) =>
                dados.Le<Dictionary<string, List<Conversa>>>("mik-threads").GetValueOrDefault(cliente + "/" + usuario) ?? new List<Conversa>();
            void Grava(string cliente, string usuario, List<Conversa> lista)
            {
                var todas = dados.Le<Dictionary<string, List<Conversa>>>("mik-threads");
                todas[cliente + "/" + usuario] = lista;
                dados.Grava("mik-threads", todas);
            }

            app.MapGet(threads, (string cliente, string usuario) => Results.Ok(Conversas(cliente, usuario).Select(Resumo)));
            app.MapPost(threads, (string cliente, string usuario, Conversa nova) =>
            {
                var lista = Conversas(cliente, usuario);
                var conversa = new Conversa { Id = Guid.NewGuid().ToString(), Assunto = nova.Assunto, DataHoraUltimaInteracao = Agora() };
                lista.Add(conversa);
                Grava(cliente, usuario, lista);
                return Results.Ok(Resumo(conversa));
            });
            app.MapGet(threads + "/{id}", (string cliente, string usuario, string id) =>
            {
                Conversa conversa = Conversas(cliente, usuario).FirstOrDefault(c => c.Id == id);
                return conversa == null ? Results.NotFound() : Results.Ok(Resumo(conversa));
            });
            app.MapPatch(threads + "/{id}", (string cliente, string usuario, string id, Conversa alteracao) =>
            {
                var lista = Conversas(cliente, usuario);
                Conversa conversa = lista.FirstOrDefault(c => c.Id == id);
                if (conversa == null)
                    return Results.NotFound();
                conversa.Assunto = alteracao.Assunto;
                Grava(cliente, usuario, lista);
                return Results.Ok();
            });
            app.MapDelete(threads + "/{id}", (string cliente, string usuario, string id) =>
            {
                var lista = Conversas(cliente, usuario);
                if (lista.RemoveAll(c => c.Id == id) == 0)
                    return Results.NotFound();
                Grava(cliente, usuario, lista);
                return Results.Ok();
            });
            app.MapGet(threads + "/{id}/mensagens", (string cliente, string usuario, string id) =>
            {
                Conversa conversa = Conversas(cliente, usuario).FirstOrDefault(c => c.Id == id);
                return conversa == null ? Results.NotFound() : Results.Ok(conversa.Mensagens);
            });
            app.MapPost(threads + "/{id}/limpa-contexto", (string cliente, string usuario, string id) =>
            {
                var lista = Conversas(cliente, usuario);
                Conversa conversa = lista.FirstOrDefault(c => c.Id == id);
                if (conversa == null)
                    return Results.NotFound();
                var comando = new Mensagem { Pergunta = "", Resposta = "Contexto limpo: as próximas respostas não consideram as mensagens anteriores.", DataHora = Agora(), Comando = true };
                conversa.Mensagens.Add(comando);
                Grava(cliente, usuario, lista);
                return Results.Ok(comando);
            });
            // The answer repeats the question and counts the questions before it since the context
            // was last cleared; the suggestions follow the question.
            app.MapPost(threads + "/{id}/mensagens", (string cliente, string usuario, string id, Mensagem envio) =>
            {
                var lista = Conversas(cliente, usuario);
                Conversa conversa = lista.FirstOrDefault(c => c.Id == id);
                if (conversa == null)
                    return Results.NotFound();
                int contexto = conversa.Mensagens.Count - 1 - conversa.Mensagens.FindLastIndex(m => m.Comando);
                var mensagem = new Mensagem
                {
                    Pergunta = envio.Pergunta,
                    Resposta = $"Sobre \"{envio.Pergunta}\" (conversa \"{conversa.Assunto}\"): resposta do serviço de demonstração, " +
                        $"sem modelo de IA; {contexto} pergunta(s) anterior(es) no contexto.",
                    DataHora = Agora()
                };
                conversa.Mensagens.Add(mensagem);
                conversa.DataHoraUltimaInteracao = mensagem.DataHora;
                Grava(cliente, usuario, lista);

                var sugestoes = dados.Le<Dictionary<string, Sugestoes>>("mik-sugestoes");
                sugestoes[cliente + "/" + usuario] = new Sugestoes
                {
                    TopicoAtual = conversa.Assunto,
                    Perguntas = new List<string> { $"Pode detalhar: {envio.Pergunta}?", $"Quais os próximos passos sobre {conversa.Assunto}?" }
                };
                dados.Grava("mik-sugestoes", sugestoes);
                return Results.Ok(new { mensagem.Resposta, mensagem.DataHora });
            });

            string sugestoesUsuario = "/mik/{cliente}/usuarios/{usuario}/sugestoes";
            app.MapGet(sugestoesUsuario, (string cliente, string usuario) =>
            {
                Sugestoes sugestoes = dados.Le<Dictionary<string, Sugestoes>>("mik-sugestoes").GetValueOrDefault(cliente + "/" + usuario);
                return sugestoes == null ? Results.NoContent() : Results.Ok(sugestoes);
            });
            app.MapPatch(sugestoesUsuario, (string cliente, string usuario, Sugestoes sugestoes) =>
            {
                var todas = dados.Le<Dictionary<string, Sugestoes>>("mik-sugestoes");
                todas[cliente + "/" + usuario] = sugestoes;
                dados.Grava("mik-sugestoes", todas);
                return Results.Ok();
            });
        }

        private static void MapeiaPlanoEEspecialistas(WebApplication app, Dados dados)
        {
            app.MapGet("/mik/{cliente}/plano", (string cliente) =>
            {
                Trial trial = dados.Le<Dictionary<string, Trial>>("mik-planos").GetValueOrDefault(cliente);
                if (trial == null)
                    return Results.Ok(new { Nome = "MIK Especialista", Plano = "Nenhum", QuantidadeUsuarios = 0, QuantidadeDiasRestantes = 0 });
                int dias = Math.Max(0, (DateTime.Parse(trial.DataInicio).AddDays(DiasTrial) - DateTime.Today).Days);
                return Results.Ok(new { Nome = "MIK Especialista", Plano = "Trial", QuantidadeUsuarios = UsuariosTrial, QuantidadeDiasRestantes = dias });
            });
            app.MapPost("/mik/{cliente}/plano/trial", (string cliente, Trial pedido) =>
            {
                var planos = dados.Le<Dictionary<string, Trial>>("mik-planos");
                if (planos.ContainsKey(cliente))
                    return Results.Text("O período de teste do MIK Especialista já foi usado por este cliente.", statusCode: 409);
                pedido.DataInicio = DateTime.Today.ToString("yyyy-MM-dd");
                planos[cliente] = pedido;
                dados.Grava("mik-planos", planos);
                return Results.Ok();
            });

            List<JsonObject> Especialistas(string cliente) =>
                dados.Le<Dictionary<string, List<JsonObject>>>("mik-especialistas").GetValueOrDefault(cliente) ?? new List<JsonObject>();
            void Grava(string cliente, List<JsonObject> lista)
            {
                var todos = dados.Le<Dictionary<string, List<JsonObject>>>("mik-especialistas");
                todos[cliente] = lista;
                dados.Grava("mik-especialistas", todos);
            }

            app.MapGet("/mik/{cliente}/especialistas", (string cliente) => Results.Ok(Especialistas(cliente)));
            app.MapPost("/mik/{cliente}/especialistas", (string cliente, JsonObject especialista) =>
            {
                var lista = Especialistas(cliente);
                especialista["Id"] = Guid.NewGuid().ToString();
                lista.Add(especialista);
                Grava(cliente, lista);
                return Results.Ok(especialista);
            });
            // Keeps the creator and the creation date of the stored specialist.
            app.MapPatch("/mik/{cliente}/especialistas/{id}", (string cliente, string id, JsonObject alteracao) =>
            {
                var lista = Especialistas(cliente);
                int i = lista.FindIndex(e => (string)e["Id"] == id);
                if (i < 0)
                    return Results.NotFound();
                alteracao["UsuarioCriador"] = lista[i]["UsuarioCriador"]?.DeepClone();
                alteracao["DataCriacao"] = lista[i]["DataCriacao"]?.DeepClone();
                alteracao["CodigoEmpresaWKBanco"] = lista[i]["CodigoEmpresaWKBanco"]?.DeepClone();
                lista[i] = alteracao;
                Grava(cliente, lista);
                return Results.Ok();
            });
            app.MapDelete("/mik/{cliente}/especialistas/{id}", (string cliente, string id) =>
            {
                var lista = Especialistas(cliente);
                if (lista.RemoveAll(e => (string)e["Id"] == id) == 0)
                    return Results.NotFound();
                Grava(cliente, lista);
                return Results.Ok();
            });
        }
    }
}
