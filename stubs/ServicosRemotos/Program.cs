// Stand-in for the remote web services that the Connection layer calls at URIBase (preview
// features, ...). It serves only the routes the Connection layer requests and keeps its data as
// JSON files in the folder of the setting Dados:Pasta.
using System.IO;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;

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

            PreviewFeatures.Mapeia(app, dados);
            Assistente.Mapeia(app, dados);
            Workspaces.Mapeia(app, dados);
            PortalControleBaseDados.Mapeia(app, dados);

            return app;
        }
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

        public void Grava<T>(string nome, T valor)
        {
            lock (_trava)
            {
                Directory.CreateDirectory(_pasta);
                File.WriteAllText(Path.Combine(_pasta, nome + ".json"), JsonSerializer.Serialize(valor));
            }
        }
    }
}
