/*
 * Keeps, for each user, a list of menu IDs ordered from the most recently opened, stored as one
 * record per user in the table. Altera is the read-modify-write step shared by Adiciona and
 * RemoveTodos: it reads every record, finds or creates the logged-in user's record, applies the
 * change, and writes all records back. Le only reads and hands the IDs to the menu domain, which
 * turns them into menus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.Radar.API.Model;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// The menus the user opened last, most recent first (table ProcessosRecentes: one
    /// DadosProcessosRecentes per user).
    /// </summary>
    public class DominioProcessosRecentes : DominioCoreBase
    {
        private const string Tabela = "ProcessosRecentes";

        public DominioProcessosRecentes(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        public void Adiciona(uint id)
        {
            Altera(recentes =>
            {
                // Remove followed by Insert at 0 moves an ID already present to the front without
                // duplicating it; for example, [5, 7, 9] with 9 added becomes [9, 5, 7].
                recentes.Menus.Remove(id);
                recentes.Menus.Insert(0, id);
            });
        }

        public void Le(ref List<DadosMenu> menus)
        {
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            // A user with no record gets null, which becomes an empty ID list below.
            List<uint> ids = BancoDados.Le<DadosProcessosRecentes>(_baseParaRotinas.GetEmpresa(), Tabela).FirstOrDefault(r => r.Usuario == usuario)?.Menus;
            _baseParaRotinas.GetAcessoCore().GetDominioMenu().BuscaMenuByIDs(ids ?? new List<uint>(), ref menus);
        }

        public void RemoveTodos()
        {
            Altera(recentes => recentes.Menus.Clear());
        }

        private void Altera(Action<DadosProcessosRecentes> alteracao)
        {
            string baseDados = _baseParaRotinas.GetEmpresa();
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            List<DadosProcessosRecentes> registros = BancoDados.Le<DadosProcessosRecentes>(baseDados, Tabela);
            DadosProcessosRecentes recentes = registros.FirstOrDefault(r => r.Usuario == usuario);
            // The first change for a user creates that user's record, so RemoveTodos on a user
            // with no record saves an empty one.
            if (recentes == null)
                registros.Add(recentes = new DadosProcessosRecentes { Usuario = usuario, Menus = new List<uint>() });
            alteracao(recentes);
            // Every user's record is written back, not only the one that changed.
            BancoDados.Grava(baseDados, Tabela, registros);
        }
    }
}
