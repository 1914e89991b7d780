// Stand-in for the remote web services that the Connection layer calls at URIBase (preview
// features, ...). It serves only the routes the Connection layer requests and keeps its data as
// JSON files in the folder of the setting Dados:Pasta.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ServicosRemotos
{
    public class Program
    {
        public static void Main(string[] args)
        {
            Cria(args).Run();
        }

        public static WebApplication Cria(string[] args)
        {
            WebApplication app = WebApplication.CreateBuilder(args).Build();
            var dados = new Dados(app.Configuration["Dados:Pasta"] ?? "dados");

            // Which preview features are switched on per client: {"cliente": {"feature": true}}.
            app.MapPost("/previewfeatures", (ConsultaPreviewFeatures consulta) =>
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

            return app;
        }
    }

    public class ConsultaPreviewFeatures
    {
        public int ClienteID { get; set; }
        public List<string> PreviewFeatures { get; set; }
    }

    /// <summary>
    /// One JSON file per kind of data; a missing file reads as a new, empty value.
    /// </summary>
    public class Dados
    {
        private readonly string _pasta;
        private readonly object _trava = new object();

        public Dados(string pasta)
        {
            _pasta = pasta;
        }

        public T Le<T>(string nome) where T : new()
        {
            string arquivo = Path.Combine(_pasta, nome + ".json");
            lock (_trava)
                return File.Exists(arquivo) ? JsonSerializer.Deserialize<T>(File.ReadAllText(arquivo)) : new T();
        }
    }
}
