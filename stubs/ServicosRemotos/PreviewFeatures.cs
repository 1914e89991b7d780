// Stand-in for the preview-feature service: which features are switched on per client, kept in
// previewfeatures.json as {"cliente": {"feature": true}}.
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ServicosRemotos
{
    public static class PreviewFeatures
    {
        public class Consulta
        {
            public int ClienteID { get; set; }
            public List<string> PreviewFeatures { get; set; }
        }

        public static void Mapeia(WebApplication app, Dados dados)
        {
            app.MapPost("/previewfeatures", (Consulta consulta) =>
            {
                var clientes = dados.Le<Dictionary<string, Dictionary<string, bool>>>("previewfeatures");
                var ligadas = clientes.GetValueOrDefault(consulta.ClienteID.ToString()) ?? new Dictionary<string, bool>();
                List<string> pedidas = consulta.PreviewFeatures?.Count > 0 ? consulta.PreviewFeatures : ligadas.Keys.ToList();
                return Results.Ok(new
                {
                    consulta.ClienteID,
                    PreviewFeatures = pedidas.Distinct().ToDictionary(f => f, f => ligadas.GetValueOrDefault(f))
                });
            });
        }
    }
}
