using API.FT;
using API.FT.MargemVendas;
using System.Text.Json;


namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Sales margin domain; only the filter-saving helper below is added to DominioComercialBase.
    /// </summary>
    public class DominioMargemVendas : DominioComercialBase
    {
        public DominioMargemVendas(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }

        private void GravaFiltro(FiltroCLI dadosFiltroCLI)
        {
            // Shared serializer options keep the saved JSON format the same as elsewhere in the
            // service.
            string sSerialize = System.Text.Json.JsonSerializer.Serialize(dadosFiltroCLI, UtilJSON.GetOpcoesDeSerializacao());
            // Calls the string overload, which stores the serialized filter.
            GravaFiltro(sSerialize);
        }
    }
}
