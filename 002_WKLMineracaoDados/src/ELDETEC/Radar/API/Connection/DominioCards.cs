using System.Collections.Generic;
using System.Net;
using ELDETEC.Radar.API.Helper;
using ELDETEC.Radar.API.Model;
using WKCommonWindows;
using static ELDETEC.Radar.API.Constantes.ConstantesCardDetalhamento;
using static WKDominioBase.DominioCardPersonalizado;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioCards : DominioCoreBase
    {
        public DominioCards(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// Reads the available cards first and then the configured ones, into the same list. The
        /// first status other than OK ends the sequence and is returned.
        /// </summary>
        public HttpStatusCode BuscaTodosCardsPersonalizados(ref List<DadosGrupoCardPersonalizado> listaGrupoCardPersonalizado)
        {
            HttpStatusCode statusCode = AdicionaTipoCardPersonalizado(_WKSCardPersonalizado_TipoLeitura.CardPersonalizado_TipoLeitura_DISPONIVEIS, ref listaGrupoCardPersonalizado);

            // On failure the configured cards are never requested, and the list keeps whatever the
            // first read left in it.
            if (statusCode != HttpStatusCode.OK)
            {
                return statusCode;
            }

            statusCode = AdicionaTipoCardPersonalizado(_WKSCardPersonalizado_TipoLeitura.CardPersonalizado_TipoLeitura_CONFIGURADOS, ref listaGrupoCardPersonalizado);
            return statusCode == HttpStatusCode.OK ? HttpStatusCode.OK : statusCode;
        }
    }
}
