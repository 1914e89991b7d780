using System.Data.SqlTypes;
using System.Text.Json;
using ELDETEC.Radar.API;
using ELDETEC.Radar.API.Model;
using WKBancoDados;
using WKLMineracaoDados;

using API.FT.CotacaoFrete;



namespace ELDETEC.Radar.API.Connection
{
    public class DominioCotacaoFrete : DominioComercialBase
    {
        public DominioCotacaoFrete(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {

        }

        
        /// <summary>
        /// Stores the freight-quote filter as JSON; null members are written out as explicit nulls,
        /// so every field appears in the saved text.
        /// </summary>
        private void GravaFiltro(FiltroCLI dadosFiltroCLI)
        {
            string strDadosFiltroJson;
            uint uiIDFiltro = 0;

            strDadosFiltroJson = JsonSerializer.Serialize(dadosFiltroCLI, new JsonSerializerOptions { IgnoreNullValues = false });

            GravaFiltro(strDadosFiltroJson);
        }
        
    }
}
