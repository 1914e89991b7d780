/*
 * Asks the remote preview-feature service which features are switched on for a client. It builds
 * the query, posts it through CriaRequisicao at URIBase and maps the answer back into the Model's
 * own types.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.Json;
using ELDETEC.Radar.API.Model;
using RestSharp;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Preview features domain: asks the remote preview-feature service.
    /// </summary>
    public class DominioPreviewFeatures : DominioCoreBase
    {
        public DominioPreviewFeatures(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }

        /// <summary>
        /// Asks the preview-feature service which of the features (all, when none is named) are
        /// switched on for the client.
        /// </summary>
        public void GetPreviewFeaturesRadar(DadosConsultaPreviewFeature consulta, ref DadosPreviewFeature dadosPreviewFeature)
        {
            // Features are converted between the two enums by numeric value; a null list is sent
            // as an empty one.
            var pergunta = new WKRadarQueryPreviewFeatureAPI
            {
                ClienteID = consulta.ClienteID,
                PreviewFeatures = (consulta.ListaPreviewFeatures ?? new List<EWKRadarPreviewFeature>()).Select(f => (EWKRadarPreviewFeatureAPI)f).ToList()
            };
            string json = JsonSerializer.Serialize(pergunta, UtilJSON.GetOpcoesDeSerializacao());

            // json goes out as the request body and comes back holding the response text.
            HttpStatusCode status = CriaRequisicao(Method.POST, URIBase + "previewfeatures", ref json);
            // Any status other than OK is reported as BadGateway, carrying the status code
            // received.
            if (status != HttpStatusCode.OK)
                throw new DadosHRException("Serviço de preview features indisponível.", (int)status, HttpStatusCode.BadGateway);

            var resposta = JsonSerializer.Deserialize<WKRadarPreviewFeatureAPI>(json, UtilJSON.GetOpcoesDeSerializacao());
            dadosPreviewFeature.ClienteID = resposta.ClienteID;
            // Each key and value of the answer becomes one item, with the key converted back by
            // numeric value.
            dadosPreviewFeature.ListaPreviewFeatures = resposta.PreviewFeatures
                .Select(p => new DadosPreviewFeatureItem { PreviewFeature = (EWKRadarPreviewFeature)p.Key, Enabled = p.Value }).ToList();
        }
    }
}
