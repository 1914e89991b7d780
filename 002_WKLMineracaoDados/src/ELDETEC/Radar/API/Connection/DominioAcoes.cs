using System;
using System.Net;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioAcoes : DominioCoreBase
    {
        public DominioAcoes(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The HTTP status is the result. jsonObtido goes by reference to CriaRequisicao, which can
        /// replace it.
        /// </summary>
        public HttpStatusCode PegarDadosAcaoRaiz(ref String jsonObtido)
        {
            String urlString = URIBase + "acoes/raiz";

            return CriaRequisicao(RestSharp.Method.GET, urlString, ref jsonObtido);
        }
    }
}
