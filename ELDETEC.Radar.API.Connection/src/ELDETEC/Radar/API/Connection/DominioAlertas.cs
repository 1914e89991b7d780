/*
 * Fetches the session user's alerts from a remote service and turns them into model objects.
 * BuscaDadosAlerta issues the raw GET and hands back the status and the body, while BuscaAlerta
 * calls it and parses the result.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.Json;
using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioAlertas : DominioCoreBase
    {
        public DominioAlertas(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        public HttpStatusCode BuscaDadosAlerta(ref String jsonObtido)
        {
            String urlString = URIBase + "alertas";
            return CriaRequisicao(RestSharp.Method.GET, urlString, ref jsonObtido);
        }

        /// <summary>
        /// The alerts the remote service keeps for the user of the session.
        /// </summary>
        public void BuscaAlerta(ref List<DadosAlerta> dadosAlerta)
        {
            string json = "";
            HttpStatusCode status = BuscaDadosAlerta(ref json);
            // Any status other than OK raises DadosHRException carrying the received status and
            // BadGateway, so nothing is parsed or appended.
            if (status != HttpStatusCode.OK)
                throw new DadosHRException("Serviço de alertas indisponível.", (int)status, HttpStatusCode.BadGateway);
            // Appends rather than replaces, so entries already in the caller's list stay. The body
            // is read as a JSON array.
            dadosAlerta.AddRange(JsonSerializer.Deserialize<List<DadosAlerta>>(json, UtilJSON.GetOpcoesDeSerializacao()));
        }
    }
}
