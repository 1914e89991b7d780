using System.Collections.Generic;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model;
using WKBancoDados;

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

        /// <summary>
        /// Adds one group: the cards not yet placed in a workspace (available) or those already
        /// placed (configured), of the ones not deleted that the user may see.
        /// </summary>
        private HttpStatusCode AdicionaTipoCardPersonalizado(_WKSCardPersonalizado_TipoLeitura tipoLeitura, ref List<DadosGrupoCardPersonalizado> listaGrupoCardPersonalizado)
        {
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            bool configurados = tipoLeitura == _WKSCardPersonalizado_TipoLeitura.CardPersonalizado_TipoLeitura_CONFIGURADOS;
            List<DadosCardPersonalizado> cards = BancoDados.Le<DadosCardPersonalizado>(_baseParaRotinas.GetEmpresa(), "CardsPersonalizados")
                .Where(c => !c.Excluido && (c.IdWorkspace != 0) == configurados)
                .Where(c => c.UsuariosAcesso == null || c.UsuariosAcesso.Count == 0 || c.UsuariosAcesso.Contains(usuario))
                .ToList();

            listaGrupoCardPersonalizado.Add(new DadosGrupoCardPersonalizado
            {
                Nome = configurados ? "Configurados" : "Disponíveis",
                Tipo = ETipoCardFrontEnd.External,
                Cards = cards
            });
            return HttpStatusCode.OK;
        }
    }
}
