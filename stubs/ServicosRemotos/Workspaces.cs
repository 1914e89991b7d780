// Stand-in for the remote services behind the workspaces and cards: the alerts service (per user,
// alertas.json as {"<database>/<user>": [alerts]}), the CRM actions service (per company database,
// acoes.json as {"<database>": [activity types with their actions]}) and the assistant's card
// insights, whose text is built plainly from the key/values it is sent. The user and database
// come from the claims of the session token the Connection layer sends.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ServicosRemotos
{
    public static class Workspaces
    {
        public static void Mapeia(WebApplication app, Dados dados)
        {
            app.MapGet("/alertas", (HttpRequest requisicao) =>
            {
                var sessao = Sessao(requisicao);
                var alertas = dados.Le<Dictionary<string, JsonElement>>("alertas");
                return alertas.TryGetValue(sessao.Empresa + "/" + sessao.Usuario, out JsonElement lista) ? Results.Ok(lista) : Results.Ok(new object[0]);
            });

            app.MapGet("/acoes/raiz", (HttpRequest requisicao) =>
            {
                var acoes = dados.Le<Dictionary<string, JsonElement>>("acoes");
                return acoes.TryGetValue(Sessao(requisicao).Empresa, out JsonElement lista) ? Results.Ok(lista) : Results.Ok(new object[0]);
            });

            app.MapPost("/insights/{tipo}", (uint tipo, Dictionary<string, string> chaveValor) =>
                Results.Text(chaveValor.Count == 0
                    ? $"Card {tipo}: sem dados para analisar."
                    : $"Card {tipo}: " + string.Join("; ", chaveValor.Select(c => $"{c.Key} está em {c.Value}")) + "."));
        }

        /// <summary>
        /// The database and user of the bearer token (its signature is the API's business).
        /// </summary>
        private static (string Empresa, string Usuario) Sessao(HttpRequest requisicao)
        {
            string[] partes = requisicao.Headers.Authorization.ToString().Replace("Bearer ", "").Split('.');
            if (partes.Length != 3)
                return ("", "");
            string payload = partes[1].Replace('-', '+').Replace('_', '/');
            payload = payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=');
            JsonElement claims = JsonDocument.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload))).RootElement;
            return (claims.GetProperty("empresa").ToString(), claims.GetProperty("usuario").ToString());
        }
    }
}
