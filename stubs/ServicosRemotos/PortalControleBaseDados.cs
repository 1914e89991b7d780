// Stand-in for the vendor portal that binds a company database as production. As a licence
// server it always refuses: it keeps each request it gets in portalcontrolebasedados.json and
// answers 403.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ServicosRemotos
{
    public static class PortalControleBaseDados
    {
        public static void Mapeia(WebApplication app, Dados dados)
        {
            Delegate recusa = async (HttpRequest requisicao) =>
            {
                string corpo = await new StreamReader(requisicao.Body).ReadToEndAsync();
                var pedidos = dados.Le<List<string[]>>("portalcontrolebasedados");
                pedidos.Add(new[] { requisicao.Method, requisicao.Path.Value, corpo });
                dados.Grava("portalcontrolebasedados", pedidos);
                return Results.Json(new { Status = "CanceladoPortal", Mensagem = "Licença não confirmada pelo portal." }, statusCode: 403);
            };
            app.MapPost("/controle-base-dados/solicitar-token", recusa);
            app.MapPatch("/controle-base-dados/vincular-token", recusa);
            app.MapDelete("/controle-base-dados/desvincular-token", recusa);
        }
    }
}
