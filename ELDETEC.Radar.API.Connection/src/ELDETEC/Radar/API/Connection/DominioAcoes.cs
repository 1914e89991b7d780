using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.Json;
using ELDETEC.Radar.API.Model;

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

        /// <summary>
        /// The actions of the remote service by activity type, of the types, users and origins of
        /// the filter (an empty list takes all).
        /// </summary>
        public void BuscaAcoes(ref DadosAcaoFiltro filtro, ref List<DadosAcaoTipo> retorno)
        {
            string json = "";
            HttpStatusCode status = PegarDadosAcaoRaiz(ref json);
            if (status != HttpStatusCode.OK)
                throw new DadosHRException("Serviço de ações indisponível.", (int)status, HttpStatusCode.BadGateway);

            DadosAcaoFiltro f = filtro; // a ref parameter cannot be read inside the lambdas
            foreach (DadosAcaoTipo tipo in JsonSerializer.Deserialize<List<DadosAcaoTipo>>(json, UtilJSON.GetOpcoesDeSerializacao()))
            {
                if (f.TiposAtividades?.Count > 0 && !f.TiposAtividades.Contains(tipo.TipoAtividade))
                    continue;
                tipo.Acoes = (tipo.Acoes ?? new List<DadosAcao>())
                    .Where(a => (f.Usuarios == null || f.Usuarios.Count == 0 || f.Usuarios.Contains(a.Usuario))
                        && (f.Origens == null || f.Origens.Count == 0 || f.Origens.Contains(a.Origem)))
                    .ToList();
                retorno.Add(tipo);
            }
        }
    }
}
