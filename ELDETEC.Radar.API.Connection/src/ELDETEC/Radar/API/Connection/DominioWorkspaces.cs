/*
 * Keeps the workspaces in table Workspaces and, in WorkspacesUltimoAcesso, the workspace each user
 * last opened per business area and module. Every change reads the whole table, edits the list in
 * memory and writes the whole list back. A removal only sets Excluida, so the row stays and still
 * counts when the next id is chosen. Visivel holds the visibility rule used when listing and
 * searching. LeDoCriador holds the creator-only rule for updating and removing, and it throws a
 * 404 or 403 error before anything is written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// The workspaces of table Workspaces. A user sees his own ones and those shared with him (an
    /// empty UsuarioAcesso shares with everybody); only the creator changes or removes one.
    /// </summary>
    public class DominioWorkspaces : DominioCoreBase
    {
        public DominioWorkspaces(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        public void BuscaWorkspaces(uint idAreaNegocio, uint idModulo, ref DadosWorkspaceBase dadosWorkspaceBase)
        {
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            // This is the user's last-access row for this area and module; it is null when there
            // is none.
            RegistroWorkspaceUltimoAcesso ultimo = BancoDados.Le<RegistroWorkspaceUltimoAcesso>(_baseParaRotinas.GetEmpresa(), "WorkspacesUltimoAcesso")
                .FirstOrDefault(u => u.Usuario == usuario && u.idAreaNegocio == idAreaNegocio && u.idModulo == idModulo);

            // TemPermissao is true only when the access check on the workspace screen returns
            // TypeLock.Nenhum.
            dadosWorkspaceBase.TemPermissao = _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore()
                .VerificaAcesso(idModulo, DominioAcessosCore.IdTelaWorkspace) == TypeLock.Nenhum;
            var catalogo = new List<DadosCardModulo>();
            _baseParaRotinas.GetAcessoCore().GetDominioCards().BuscaCard(new DadosCardFiltro(), ref catalogo);
            // Each TipoCard must appear only once across the catalogue groups, because
            // ToDictionary throws on a duplicate key.
            Dictionary<uint, ETipoCardBloqueio> bloqueios = catalogo.SelectMany(g => g.Cards).ToDictionary(c => c.TipoCard, c => c.TipoBloqueio);
            dadosWorkspaceBase.Workspaces = LeWorkspaces()
                .Where(w => w.Excluida != true && w.AreaNegocio == idAreaNegocio && w.Modulo == idModulo && Visivel(w, usuario))
                .ToList();
            foreach (DadosWorkspace workspace in dadosWorkspaceBase.Workspaces)
            {
                // With no last-access row, ultimo?.id is null and no workspace is marked.
                workspace.UltimoAcesso = workspace.id == ultimo?.id;
                // A card whose TipoCard is missing from the catalogue gets the default
                // ETipoCardBloqueio.
                foreach (DadosCard card in workspace.Cards ?? new List<DadosCard>())
                    card.TipoBloqueio = bloqueios.GetValueOrDefault(card.TipoCard);
            }
        }

        /// <summary>
        /// A new workspace of the user; its id is the next one of the table.
        /// </summary>
        public void GravaWorkspace(ref DadosWorkspace dadosWorkspace)
        {
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            List<DadosWorkspace> workspaces = LeWorkspaces();
            // The maximum is taken over every row, removed ones included, so an id is not handed
            // out twice. For example, ids 1, 2 and 3 with 3 removed give 4, and an empty table
            // gives 1.
            dadosWorkspace.id = workspaces.Select(w => w.id).DefaultIfEmpty(0u).Max() + 1;
            dadosWorkspace.idUsuarioCriador = usuario;
            // The creator name is null when the user has no row in Usuarios.
            dadosWorkspace.NomeUsuarioCriador = BancoDados.Le<RegistroUsuario>(_baseParaRotinas.GetEmpresa(), "Usuarios").FirstOrDefault(u => u.Ponteiro == usuario)?.Apelido;
            dadosWorkspace.Excluida = false;
            // UltimoAcesso is not stored; BuscaWorkspaces computes it for each listing.
            dadosWorkspace.UltimoAcesso = null;
            workspaces.Add(dadosWorkspace);
            GravaWorkspaces(workspaces);
        }

        /// <summary>
        /// The id of the workspace of that name (any case) the user sees, or 0.
        /// </summary>
        public void ExisteWorkspace(DadosWorkspaceFiltro dadosWorkspaceFiltro, ref uint idWorkspace)
        {
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            // With several visible matches, the first one in table order wins; with no match the
            // result is 0.
            idWorkspace = LeWorkspaces()
                .FirstOrDefault(w => w.Excluida != true && Visivel(w, usuario) && string.Equals(w.Nome, dadosWorkspaceFiltro.Nome, StringComparison.OrdinalIgnoreCase))?.id ?? 0;
        }

        /// <summary>
        /// Replaces what the creator may change; the creator, and the area and module when not sent,
        /// stay.
        /// </summary>
        public void AtualizaWorkspace(uint id, ref DadosWorkspace dadosWorkspace)
        {
            List<DadosWorkspace> workspaces = LeWorkspaces();
            // This throws before anything changes when the workspace is missing, removed or
            // belongs to another creator.
            DadosWorkspace gravado = LeDoCriador(workspaces, id);
            dadosWorkspace.id = id;
            dadosWorkspace.idUsuarioCriador = gravado.idUsuarioCriador;
            dadosWorkspace.NomeUsuarioCriador = gravado.NomeUsuarioCriador;
            // The stored area and module are kept only when the request leaves them null.
            dadosWorkspace.AreaNegocio ??= gravado.AreaNegocio;
            dadosWorkspace.Modulo ??= gravado.Modulo;
            dadosWorkspace.Excluida = false;
            dadosWorkspace.UltimoAcesso = null;
            // IndexOf finds the same object that LeDoCriador returned from this list, so the row
            // is replaced in place.
            workspaces[workspaces.IndexOf(gravado)] = dadosWorkspace;
            GravaWorkspaces(workspaces);
        }

        /// <summary>
        /// Marks the workspace removed; it is no one's last opened, and the custom cards placed in it
        /// become available again.
        /// </summary>
        public void RemoveWorkspace(uint id)
        {
            List<DadosWorkspace> workspaces = LeWorkspaces();
            // The removal is written first; the card and last-access updates below are separate
            // writes.
            LeDoCriador(workspaces, id).Excluida = true;
            GravaWorkspaces(workspaces);

            string baseDados = _baseParaRotinas.GetEmpresa();
            List<DadosCardPersonalizado> cards = BancoDados.Le<DadosCardPersonalizado>(baseDados, "CardsPersonalizados");
            // Custom cards in the removed workspace go back to IdWorkspace 0.
            cards.Where(c => c.IdWorkspace == id).ToList().ForEach(c => c.IdWorkspace = 0);
            BancoDados.Grava(baseDados, "CardsPersonalizados", cards);

            List<RegistroWorkspaceUltimoAcesso> acessos = BancoDados.Le<RegistroWorkspaceUltimoAcesso>(baseDados, "WorkspacesUltimoAcesso");
            // Last-access rows that point to it become 0, which BuscaUltimoAcesso returns just as
            // it does when no row exists.
            acessos.Where(u => u.id == id).ToList().ForEach(u => u.id = 0);
            BancoDados.Grava(baseDados, "WorkspacesUltimoAcesso", acessos);
        }

        /// <summary>
        /// Records the workspace the user last opened in the business area and module.
        /// </summary>
        public void AtualizaUltimoAcesso(uint id, uint idAreaNegocio, uint idModulo)
        {
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            List<RegistroWorkspaceUltimoAcesso> acessos = BancoDados.Le<RegistroWorkspaceUltimoAcesso>(_baseParaRotinas.GetEmpresa(), "WorkspacesUltimoAcesso");
            // This keeps at most one row per user, area and module, and the new row goes at the
            // end; BuscaUltimoAcesso relies on that order through LastOrDefault.
            acessos.RemoveAll(u => u.Usuario == usuario && u.idAreaNegocio == idAreaNegocio && u.idModulo == idModulo);
            acessos.Add(new RegistroWorkspaceUltimoAcesso { Usuario = usuario, id = id, idAreaNegocio = idAreaNegocio, idModulo = idModulo });
            BancoDados.Grava(_baseParaRotinas.GetEmpresa(), "WorkspacesUltimoAcesso", acessos);
        }

        /// <summary>
        /// The workspace the user opened last, in any area and module, or 0.
        /// </summary>
        public uint BuscaUltimoAcesso()
        {
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            return BancoDados.Le<RegistroWorkspaceUltimoAcesso>(_baseParaRotinas.GetEmpresa(), "WorkspacesUltimoAcesso").LastOrDefault(u => u.Usuario == usuario)?.id ?? 0;
        }

        private static bool Visivel(DadosWorkspace workspace, uint usuario)
        {
            // A null or empty UsuarioAcesso makes the workspace visible to everyone; the creator
            // always sees it.
            return workspace.idUsuarioCriador == usuario || workspace.UsuarioAcesso == null || workspace.UsuarioAcesso.Count == 0 || workspace.UsuarioAcesso.Contains(usuario);
        }

        private DadosWorkspace LeDoCriador(List<DadosWorkspace> workspaces, uint id)
        {
            // Removed workspaces count as not found.
            DadosWorkspace workspace = workspaces.FirstOrDefault(w => w.id == id && w.Excluida != true)
                ?? throw new DadosHRException("Workspace não encontrado.", 404, HttpStatusCode.NotFound);
            if (workspace.idUsuarioCriador != _baseParaRotinas.GetPonteiroUsuario())
                throw new DadosHRException("Somente o criador pode alterar ou excluir o workspace.", 403, HttpStatusCode.Forbidden);
            return workspace;
        }

        private List<DadosWorkspace> LeWorkspaces()
        {
            return BancoDados.Le<DadosWorkspace>(_baseParaRotinas.GetEmpresa(), "Workspaces");
        }

        private void GravaWorkspaces(List<DadosWorkspace> workspaces)
        {
            BancoDados.Grava(_baseParaRotinas.GetEmpresa(), "Workspaces", workspaces);
        }
    }
}
