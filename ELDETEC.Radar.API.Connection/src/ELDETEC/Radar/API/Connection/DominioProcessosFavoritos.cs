using System;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.Radar.API.Model;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// The user's favourite menus in groups and folders (table ProcessosFavoritos: one
    /// DadosProcessosFavoritos per user, its menus holding only their IDs).
    /// </summary>
    public class DominioProcessosFavoritos : DominioCoreBase
    {
        private const string Tabela = "ProcessosFavoritos";

        public DominioProcessosFavoritos(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// A new favourite goes at the end as a group of its own (no folder).
        /// </summary>
        public void Adiciona(uint id)
        {
            Altera(favoritos =>
            {
                if (!favoritos.Grupos.Any(g => g.Menus.Any(m => m.ID == id)))
                    favoritos.Grupos.Add(new DadosProcessosGrupos { Menus = new List<DadosMenu> { new DadosMenu { ID = id } } });
            });
        }

        /// <summary>
        /// The saved groups filled from the user's menu tree; menus no longer in it are left out.
        /// </summary>
        public void Le(ref List<DadosProcessosGrupos> dadosFavoritos)
        {
            List<DadosMenu> arvore = new List<DadosMenu>();
            _baseParaRotinas.GetAcessoCore().GetDominioMenu().BuscaMenuAreas(ref arvore);
            dadosFavoritos.AddRange(new DadosProcessosFavoritos(LeFavoritos(), DominioMenu.Planifica(arvore)).Grupos);
        }

        /// <summary>
        /// Replaces the whole layout.
        /// </summary>
        public void Grava(ref List<DadosProcessosGrupos> grupos)
        {
            List<DadosProcessosGrupos> novos = (grupos ?? new List<DadosProcessosGrupos>()).Select(g => new DadosProcessosGrupos
            {
                Nome = g.Nome,
                EhPasta = g.EhPasta,
                EhExpandido = g.EhExpandido,
                Menus = (g.Menus ?? new List<DadosMenu>()).Select(m => new DadosMenu { ID = m.ID }).ToList()
            }).ToList();
            Altera(favoritos => favoritos.Grupos = novos);
        }

        /// <summary>
        /// Folders stay even when left empty; a group that is no folder goes with its last menu.
        /// </summary>
        public void Remove(uint id)
        {
            Altera(favoritos =>
            {
                favoritos.Grupos.ForEach(g => g.Menus.RemoveAll(m => m.ID == id));
                favoritos.Grupos.RemoveAll(g => !g.EhPasta && g.Menus.Count == 0);
            });
        }

        public void RemoveTodos()
        {
            Altera(favoritos => favoritos.Grupos.Clear());
        }

        public HashSet<uint> LeIDs()
        {
            return LeFavoritos().Grupos.SelectMany(g => g.Menus).Select(m => m.ID).ToHashSet();
        }

        private DadosProcessosFavoritos LeFavoritos()
        {
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            return BancoDados.Le<DadosProcessosFavoritos>(_baseParaRotinas.GetEmpresa(), Tabela).FirstOrDefault(f => f.Usuario == usuario)
                ?? new DadosProcessosFavoritos { Usuario = usuario, Grupos = new List<DadosProcessosGrupos>() };
        }

        private void Altera(Action<DadosProcessosFavoritos> alteracao)
        {
            string baseDados = _baseParaRotinas.GetEmpresa();
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            List<DadosProcessosFavoritos> registros = BancoDados.Le<DadosProcessosFavoritos>(baseDados, Tabela);
            DadosProcessosFavoritos favoritos = registros.FirstOrDefault(f => f.Usuario == usuario);
            if (favoritos == null)
                registros.Add(favoritos = new DadosProcessosFavoritos { Usuario = usuario, Grupos = new List<DadosProcessosGrupos>() });
            alteracao(favoritos);
            BancoDados.Grava(baseDados, Tabela, registros);
        }
    }
}
