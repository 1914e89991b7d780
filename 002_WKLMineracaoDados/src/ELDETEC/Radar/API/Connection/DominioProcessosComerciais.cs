using API.FT.ProcessosComerciais;
using System.Text.Json;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioProcessosComerciais : DominioComercialBase
    {
        public DominioProcessosComerciais(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// Saves the filter as camelCase JSON, so property names must match what the string
        /// overload of GravaFiltro reads back.
        /// </summary>
        private void GravaFiltro(FiltroCLI dadosFiltroCLI)
        {
            string dadosFiltroJson;
            uint filtroId = 0;

            // FiltroCLI exposes public fields, and System.Text.Json skips fields unless
            // IncludeFields is set.
            dadosFiltroJson = JsonSerializer.Serialize(dadosFiltroCLI, new JsonSerializerOptions { PropertyNamingPolicy = JsonNamingPolicy.CamelCase });

            GravaFiltro(dadosFiltroJson);
        }


    }
}
