/*
 * Serves dashboard cards from two sources. One is the fixed catalogue read from the
 * ConfiguracaoCard configuration, checked against module values and user permissions. The other is
 * the user's external-content cards, stored per company as one list under CardsPersonalizados.
 * Every personal-card method reads through LeCardsPersonalizados and filters by Visivel, so a user
 * reaches only shared cards or cards that list him. Each write loads the whole list with deleted
 * entries, changes one item and stores the whole list back. InsightsCard alone calls the remote
 * service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.Json;
using ELDETEC.Radar.API.Model;
using RestSharp;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioCards : DominioCoreBase
    {
        public DominioCards(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// Builds the available group first and the configured group second, and returns early on a
        /// non-OK status from the first step.
        /// </summary>
        public HttpStatusCode BuscaTodosCardsPersonalizados(ref List<DadosGrupoCardPersonalizado> listaGrupoCardPersonalizado)
        {
            HttpStatusCode statusCode = AdicionaTipoCardPersonalizado(_WKSCardPersonalizado_TipoLeitura.CardPersonalizado_TipoLeitura_DISPONIVEIS, ref listaGrupoCardPersonalizado);

            if (statusCode != HttpStatusCode.OK)
            {
                return statusCode;
            }

            statusCode = AdicionaTipoCardPersonalizado(_WKSCardPersonalizado_TipoLeitura.CardPersonalizado_TipoLeitura_CONFIGURADOS, ref listaGrupoCardPersonalizado);
            return statusCode;
        }

        /// <summary>
        /// Adds one group: the cards not yet placed in a workspace (available) or those already
        /// placed (configured), of the ones not deleted that the user may see.
        /// </summary>
        private HttpStatusCode AdicionaTipoCardPersonalizado(_WKSCardPersonalizado_TipoLeitura tipoLeitura, ref List<DadosGrupoCardPersonalizado> listaGrupoCardPersonalizado)
        {
            // Only CONFIGURADOS selects placed cards; any other reading type, DISPONIVEIS
            // included, selects unplaced ones.
            bool configurados = tipoLeitura == _WKSCardPersonalizado_TipoLeitura.CardPersonalizado_TipoLeitura_CONFIGURADOS;
            // IdWorkspace 0 means not placed. A card with IdWorkspace 5 lands in the configured
            // group and one with 0 in the available group. Deleted cards are already dropped by
            // the read.
            List<DadosCardPersonalizado> cards = LeCardsPersonalizados().Where(c => Visivel(c) && (c.IdWorkspace != 0) == configurados).ToList();

            // Each call adds one group even when no card matched, so both headings reach the
            // client.
            listaGrupoCardPersonalizado.Add(new DadosGrupoCardPersonalizado
            {
                Nome = configurados ? "Configurados" : "Disponíveis",
                Tipo = ETipoCardFrontEnd.External,
                Cards = cards
            });
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The card catalogue (Configuracao/ConfiguracaoCard), grouped by the module of each card's
        /// first permission. A card is SemModulo when one of its modules is not licensed and
        /// SemPermissao when the user lacks one of its permissions.
        /// </summary>
        public void BuscaCard(DadosCardFiltro dadosCardFiltro, ref List<DadosCardModulo> dadosCardModulo)
        {
            // Modules are loaded once per call and looked up by name for every card below.
            var modulos = new List<DadosModuloRadar>();
            _baseParaRotinas.GetAcessoCore().GetDominioDataBase().BuscaModulos(ref modulos);
            // Maps a module name to its value, ignoring case; an unknown or empty name gives 0.
            // For example, if modulos holds Nome "X" with Valor 16, bit("x") is 16 and bit("Y") is
            // 0.
            Func<string, uint> bit = nome => modulos.FirstOrDefault(m => string.Equals(m.Nome, nome, StringComparison.OrdinalIgnoreCase))?.Valor ?? 0;
            DominioAcessosCore acessos = _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore();

            // Each catalogue entry becomes one DadosCard in the group named after its first
            // permission's module.
            foreach (WKLConfiguracaoCard.DadosCard card in UtilJSON.LeConfiguracao<WKLConfiguracaoCard.DadosCardHeader>("ConfiguracaoCard").Cards)
            {
                // A card without a permission list gets no permission checks and lands in the
                // group with the empty name.
                List<WKLConfiguracaoCard.DadosCardPermissao> permissoes = card.Permissoes ?? new List<WKLConfiguracaoCard.DadosCardPermissao>();
                string modulo = permissoes.FirstOrDefault()?.Modulo ?? "";
                // Filter Modulo 0 keeps every card. Otherwise the first module's value must match,
                // so a card whose module name is unknown maps to 0 and is skipped.
                if (dadosCardFiltro.Modulo != 0 && bit(modulo) != dadosCardFiltro.Modulo)
                    continue;

                // Collects one lock result per permission, from its module value and its Valor,
                // plus one per personalisation entry, checked with value 0.
                List<TypeLock> bloqueios = permissoes.Select(p => acessos.VerificaAcesso(bit(p.Modulo), Convert.ToUInt32(p.Valor)))
                    .Concat((card.Personalizacao ?? new List<WKLConfiguracaoCard.DadosCardPersonalizacao>()).Select(p => acessos.VerificaAcesso(bit(p.Modulo), 0)))
                    .ToList();
                // Groups match on the exact name string, so names differing only in case form
                // separate groups even though bit ignores case.
                DadosCardModulo grupo = dadosCardModulo.FirstOrDefault(g => g.Nome == modulo);
                if (grupo == null)
                    dadosCardModulo.Add(grupo = new DadosCardModulo { Nome = modulo, Tipo = ETipoCardFrontEnd.Main, Cards = new List<DadosCard>() });
                // A Personalizacao lock wins over Permissao, so a card with both is SemModulo, and
                // one with neither is Nenhum. The catalogue ID fills both id and TipoCard, and
                // height and width start at their minimums.
                grupo.Cards.Add(new DadosCard
                {
                    id = Convert.ToUInt32(card.ID),
                    TipoCard = Convert.ToUInt32(card.ID),
                    Nome = card.Titulo,
                    Altura = Convert.ToSingle(card.MinimoLinhas),
                    AlturaMinima = Convert.ToSingle(card.MinimoLinhas),
                    Largura = Convert.ToSingle(card.MinimoColunas),
                    LarguraMinima = Convert.ToSingle(card.MinimoColunas),
                    TipoBloqueio = bloqueios.Contains(TypeLock.Personalizacao) ? ETipoCardBloqueio.SemModulo
                        : bloqueios.Contains(TypeLock.Permissao) ? ETipoCardBloqueio.SemPermissao : ETipoCardBloqueio.Nenhum,
                    Permissoes = permissoes.Select(p => new DadosCardPermissao { Modulo = bit(p.Modulo), Valor = Convert.ToInt64(p.Valor) }).ToList()
                });
            }
        }

        /// <summary>
        /// Sends the card's key/values to the assistant and returns its text.
        /// </summary>
        public void InsightsCard(uint tipo, Dictionary<string, string> mapChaveValor, ref string retorno)
        {
            // A null map is sent as an empty JSON object.
            string json = JsonSerializer.Serialize(mapChaveValor ?? new Dictionary<string, string>());
            // json goes in as the request body, and afterwards retorno takes whatever
            // CriaRequisicao left in it.
            HttpStatusCode status = CriaRequisicao(Method.POST, URIBase + "insights/" + tipo, ref json);
            if (status != HttpStatusCode.OK)
                throw new DadosHRException("Serviço de insights indisponível.", (int)status, HttpStatusCode.BadGateway);
            retorno = json;
        }

        public HttpStatusCode LeCardPersonalizado(uint id, ref DadosSimplificadoCardPersonalizado dadosCardPersonalizado)
        {
            // A deleted card, a hidden card and an unknown id all give NotFound alike.
            DadosCardPersonalizado card = LeCardsPersonalizados().FirstOrDefault(c => c.Id == id && Visivel(c));
            if (card == null)
                return HttpStatusCode.NotFound;

            dadosCardPersonalizado.Id = card.Id;
            dadosCardPersonalizado.IdWorkspace = card.IdWorkspace;
            dadosCardPersonalizado.TipoConteudoExterno = card.TipoConteudoExterno;
            dadosCardPersonalizado.Nome = card.Nome;
            // The stored Link is handed to the client as Conteudo.
            dadosCardPersonalizado.Conteudo = card.Link;
            dadosCardPersonalizado.UsuariosAcesso = card.UsuariosAcesso;
            dadosCardPersonalizado.TipoBloqueio = card.TipoBloqueio;
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The id of the card of that name (any case) the user sees, or 0.
        /// </summary>
        public HttpStatusCode ExisteCardPersonalizado(string nome, ref uint idCard)
        {
            // Takes the first visible, non-deleted match. An idCard of 0 signals no match, and the
            // status is OK either way.
            idCard = LeCardsPersonalizados().FirstOrDefault(c => Visivel(c) && string.Equals(c.Nome, nome, StringComparison.OrdinalIgnoreCase))?.Id ?? 0;
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// A new private card of the user, placed in the workspace he opened last (so the client
        /// goes there to edit it).
        /// </summary>
        public HttpStatusCode GravaCardPersonalizado(ref DadosCardPersonalizado dadosCardPersonalizado)
        {
            // Deleted entries are read too, so their ids stay taken and they survive the rewrite.
            List<DadosCardPersonalizado> cards = LeCardsPersonalizados(true);
            // The next id is the highest stored id plus one, deleted ones included. Ids 1, 2 and 7
            // give 8, and an empty list gives 1.
            dadosCardPersonalizado.Id = cards.Select(c => c.Id).DefaultIfEmpty(0u).Max() + 1;
            dadosCardPersonalizado.IdWorkspace = _baseParaRotinas.GetAcessoCore().GetDominioWorkspaces().BuscaUltimoAcesso();
            // Overwrites whatever name, link type, card type and users the caller sent. Id 8, for
            // example, is named "Conteúdo externo 8".
            dadosCardPersonalizado.Nome = "Conteúdo externo " + dadosCardPersonalizado.Id;
            dadosCardPersonalizado.TipoConteudoExterno = ETipoLink.URL;
            dadosCardPersonalizado.TipoCard = (uint)ETipoCardFrontEnd.External;
            // Listing only the creator keeps the card private, since an empty set would share it
            // with everyone.
            dadosCardPersonalizado.UsuariosAcesso = new SortedSet<ulong> { _baseParaRotinas.GetPonteiroUsuario() };
            cards.Add(dadosCardPersonalizado);
            // The whole list, the new card included, is stored back in one call.
            BancoDados.Grava(_baseParaRotinas.GetEmpresa(), "CardsPersonalizados", cards);
            return HttpStatusCode.OK;
        }

        public HttpStatusCode AtualizaCardPersonalizado(uint id, ref DadosSimplificadoCardPersonalizado dadosCardSimplificado)
        {
            List<DadosCardPersonalizado> cards = LeCardsPersonalizados(true);
            // Searches the full list so that the save below keeps deleted entries; a deleted or
            // hidden card gives NotFound.
            DadosCardPersonalizado card = cards.FirstOrDefault(c => c.Id == id && !c.Excluido && Visivel(c));
            if (card == null)
                return HttpStatusCode.NotFound;

            card.Nome = dadosCardSimplificado.Nome;
            card.Link = dadosCardSimplificado.Conteudo;
            card.TipoConteudoExterno = dadosCardSimplificado.TipoConteudoExterno;
            card.IdWorkspace = dadosCardSimplificado.IdWorkspace;
            // A null or empty set makes the card visible to everybody, and a set without the
            // caller hides it from him from then on.
            card.UsuariosAcesso = dadosCardSimplificado.UsuariosAcesso;
            BancoDados.Grava(_baseParaRotinas.GetEmpresa(), "CardsPersonalizados", cards);
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// Deletes the card when it is available or placed in the workspace being edited.
        /// </summary>
        public void ExcluiCardPersonalizado(uint id, uint idWorkspace)
        {
            List<DadosCardPersonalizado> cards = LeCardsPersonalizados(true);
            // Only an unplaced card or one in the given workspace qualifies. Any other case throws
            // a 404 DadosHRException instead of returning a status.
            DadosCardPersonalizado card = cards.FirstOrDefault(c => c.Id == id && !c.Excluido && Visivel(c) && (c.IdWorkspace == 0 || c.IdWorkspace == idWorkspace))
                ?? throw new DadosHRException("Conteúdo externo não encontrado neste workspace.", 404, HttpStatusCode.NotFound);
            // Soft delete: the entry keeps its id in storage, and reads without comExcluidos skip
            // it.
            card.Excluido = true;
            BancoDados.Grava(_baseParaRotinas.GetEmpresa(), "CardsPersonalizados", cards);
        }

        /// <summary>
        /// A card with no users is shared with everybody.
        /// </summary>
        private bool Visivel(DadosCardPersonalizado card)
        {
            // Null or empty UsuariosAcesso means shared; otherwise the current user's value must
            // be in the set.
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            return card.UsuariosAcesso == null || card.UsuariosAcesso.Count == 0 || card.UsuariosAcesso.Contains(usuario);
        }

        /// <summary>
        /// Reads the company's stored list. The three write methods pass true so that deleted
        /// entries are not lost on save.
        /// </summary>
        private List<DadosCardPersonalizado> LeCardsPersonalizados(bool comExcluidos = false)
        {
            return BancoDados.Le<DadosCardPersonalizado>(_baseParaRotinas.GetEmpresa(), "CardsPersonalizados").Where(c => comExcluidos || !c.Excluido).ToList();
        }
    }
}
