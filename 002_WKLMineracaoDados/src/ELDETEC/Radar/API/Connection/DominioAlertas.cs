using System;
using System.Net;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioAlertas : DominioCoreBase
    {
        public DominioAlertas(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The HTTP status is the result. jsonObtido goes by reference to CriaRequisicao, which can
        /// replace it.
        /// </summary>
        public HttpStatusCode BuscaDadosAlerta(ref String jsonObtido)
        {
            String urlString = URIBase + "/alertas";
            return CriaRequisicao(RestSharp.Method.GET, urlString, ref jsonObtido);
        }
    }
}
