/*
 * Serves a user's notifications and their on/off switches. Notifications come from table
 * Notificacoes and are filtered through the switches the user saved in ConfiguracoesNotificacao,
 * matched against the shipped tree of root, areas and items. Counts and pages both go through
 * LeNotificacoes, so they agree on what is visible. Each write reads the whole table, changes the
 * user's rows and writes the whole list back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model;
using WKBancoDados;
using Configuracao = WKLConfiguracaoNotificacao;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// The user's notifications (table Notificacoes) by business area, an area of the configuration
    /// shipped with the program (Configuracao/ConfiguracaoNotificacao.json). What the user switched
    /// off (table ConfiguracoesNotificacao) is neither counted nor listed.
    /// </summary>
    public class DominioNotificacoes : DominioCoreBase
    {
        public DominioNotificacoes(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// Totals overall and per area switched on.
        /// </summary>
        public void BuscaQuantidadeNotificacoes(DadosNotificacaoTotais dadosNotificacoes)
        {
            List<RegistroNotificacao> notificacoes = LeNotificacoes(out List<Configuracao.DadosConfiguracaoNotificacaoArea> areas);
            dadosNotificacoes.Quantidade = Conta(notificacoes);
            // Keys come only from the areas switched on, so an area switched off is missing from
            // the dictionary rather than counted as zero.
            dadosNotificacoes.QtdPorAreaNegocio = areas.ToDictionary(a => (ulong)Convert.ToUInt32(a.ID),
                a => Conta(notificacoes.Where(n => n.AreaNegocio == Convert.ToUInt32(a.ID))));
        }

        /// <summary>
        /// A page (from 1; 15 items when not given) of the area's notifications, newest first.
        /// </summary>
        public void BuscaNotificacoesFiltro(ulong idAreaNegocio, ref DadosNotificacaoFiltro filtro, List<DadosNotificacao> dadosNotificacoes)
        {
            // A page below 1 becomes 1 and zero items per page becomes 15; both values are written
            // back into the filter.
            filtro.Pagina = Math.Max(filtro.Pagina, 1);
            filtro.ItensPorPagina = filtro.ItensPorPagina > 0 ? filtro.ItensPorPagina : 15;
            // DataNotificacao is ordered as text, compared ordinally.
            dadosNotificacoes.AddRange(DominioConsultas.Pagina(LeNotificacoes(out _).Where(n => n.AreaNegocio == idAreaNegocio)
                .OrderByDescending(n => n.DataNotificacao, StringComparer.Ordinal).ToList(), (int)filtro.Pagina, (int)filtro.ItensPorPagina, new DadosConsultaPaginacao()));
        }

        /// <summary>
        /// The id is the user's notification (IDNotificacaoUsuario).
        /// </summary>
        public void AlteraNotificacao(ulong id, DadosAlteracaoNotificacao dadosAlteracao)
        {
            string baseDados = _baseParaRotinas.GetEmpresa();
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            List<RegistroNotificacao> registros = BancoDados.Le<RegistroNotificacao>(baseDados, "Notificacoes");
            // Only the current user's row with this IDNotificacaoUsuario matches; finding none
            // throws a 404.
            RegistroNotificacao notificacao = registros.FirstOrDefault(n => n.Usuario == usuario && n.IDNotificacaoUsuario == id.ToString())
                ?? throw new DadosHRException("Notificação não encontrada.", 404, HttpStatusCode.NotFound);
            // A null field leaves its flag as it is, so a caller can change Lida or Excluida
            // alone.
            notificacao.Lida = dadosAlteracao.Lida ?? notificacao.Lida;
            notificacao.Excluida = dadosAlteracao.Excluida ?? notificacao.Excluida;
            BancoDados.Grava(baseDados, "Notificacoes", registros);
        }

        public void ExcluiNotificacoes(bool somenteLidas)
        {
            string baseDados = _baseParaRotinas.GetEmpresa();
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            List<RegistroNotificacao> registros = BancoDados.Le<RegistroNotificacao>(baseDados, "Notificacoes");
            // With somenteLidas, only the user's read rows go; otherwise every row of the user is
            // removed from the table, not just marked Excluida.
            registros.RemoveAll(n => n.Usuario == usuario && (n.Lida || !somenteLidas));
            BancoDados.Grava(baseDados, "Notificacoes", registros);
        }

        /// <summary>
        /// The id is the whole configuration's, an area's or an item's.
        /// </summary>
        public void AlteraConfiguracao(ulong id, DadosAlteracaoConfiguracaoNotificacao dadosAlteracao)
        {
            Configuracao.DadosConfiguracaoNotificacao configuracao = LeConfiguracao();
            // The ID must exist somewhere in the shipped tree, as an area, an item or the root.
            IEnumerable<ValueType> ids = configuracao.Areas.Select(a => a.ID).Concat(configuracao.Areas.SelectMany(a => a.Itens).Select(i => i.ID)).Append(configuracao.ID);
            if (!ids.Any(i => Convert.ToUInt32(i) == id))
                throw new DadosHRException("Configuração de notificação não encontrada.", 404, HttpStatusCode.NotFound);

            string baseDados = _baseParaRotinas.GetEmpresa();
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            List<RegistroConfiguracaoNotificacao> registros = BancoDados.Le<RegistroConfiguracaoNotificacao>(baseDados, "ConfiguracoesNotificacao");
            // The user keeps at most one row per ID, so a new switch replaces the old one.
            registros.RemoveAll(r => r.Usuario == usuario && r.ID == id);
            registros.Add(new RegistroConfiguracaoNotificacao { Usuario = usuario, ID = (uint)id, Habilitada = dadosAlteracao.Habilitada });
            BancoDados.Grava(baseDados, "ConfiguracoesNotificacao", registros);
        }

        public void LeConfiguracoes(ref DadosConfiguracaoNotificacao dadosConfiguracoes)
        {
            Configuracao.DadosConfiguracaoNotificacao configuracao = LeConfiguracao();
            Func<ValueType, bool> habilitada = LeHabilitadas();
            dadosConfiguracoes.ID = Convert.ToUInt32(configuracao.ID);
            dadosConfiguracoes.Habilitada = habilitada(configuracao.ID);
            // TipoNotificacao is Item for an area with items and Area otherwise.
            dadosConfiguracoes.Areas = configuracao.Areas.Select(a => new DadosConfiguracaoNotificacaoArea
            {
                Nome = a.Nome,
                ID = Convert.ToUInt32(a.ID),
                Habilitada = habilitada(a.ID),
                TipoNotificacao = a.Itens.Count > 0 ? "Item" : "Area",
                Itens = a.Itens.Select(i => new DadosConfiguracaoNotificacaoItem
                {
                    Nome = i.Nome,
                    TipoMovimento = i.TipoMovimento,
                    ID = Convert.ToUInt32(i.ID),
                    Habilitada = habilitada(i.ID)
                }).ToList()
            }).ToList();
        }

        private static DadosQuantidadeNotificacao Conta(IEnumerable<RegistroNotificacao> notificacoes)
        {
            // TotalLidas counts the rows with Lida set, out of the same sequence as Total.
            return new DadosQuantidadeNotificacao { Total = (ulong)notificacoes.Count(), TotalLidas = (ulong)notificacoes.Count(n => n.Lida) };
        }

        private static Configuracao.DadosConfiguracaoNotificacao LeConfiguracao()
        {
            return UtilJSON.LeConfiguracao<Configuracao.DadosConfiguracaoNotificacao>("ConfiguracaoNotificacao");
        }

        /// <summary>
        /// Whether the user keeps a configuration ID switched on (so it is without a row).
        /// </summary>
        private Func<ValueType, bool> LeHabilitadas()
        {
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            List<RegistroConfiguracaoNotificacao> registros = BancoDados.Le<RegistroConfiguracaoNotificacao>(_baseParaRotinas.GetEmpresa(), "ConfiguracoesNotificacao")
                .Where(r => r.Usuario == usuario).ToList();
            // An ID without a saved row counts as switched on, so a switch is stored only once the
            // user changes it.
            return id => registros.FirstOrDefault(r => r.ID == Convert.ToUInt32(id))?.Habilitada ?? true;
        }

        /// <summary>
        /// The user's notifications not deleted, of the areas switched on (none when the whole
        /// configuration is off) and not of an item (its TipoMovimento) switched off.
        /// </summary>
        private List<RegistroNotificacao> LeNotificacoes(out List<Configuracao.DadosConfiguracaoNotificacaoArea> areas)
        {
            Configuracao.DadosConfiguracaoNotificacao configuracao = LeConfiguracao();
            Func<ValueType, bool> habilitada = LeHabilitadas();
            // The root switch overrides the areas: when it is off, no area is on, so there are no
            // notifications and no per-area totals.
            List<Configuracao.DadosConfiguracaoNotificacaoArea> ligadas = habilitada(configuracao.ID)
                ? configuracao.Areas.Where(a => habilitada(a.ID)).ToList() : new List<Configuracao.DadosConfiguracaoNotificacaoArea>();
            areas = ligadas;
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            // A notification shows when it belongs to the user, is not deleted, its area is on,
            // and no switched-off item of that area has its TipoMovimento. Example: with area 2 on
            // and the item for TipoMovimento 5 off, area-2 notifications of type 5 are hidden and
            // those of type 6 stay.
            return BancoDados.Le<RegistroNotificacao>(_baseParaRotinas.GetEmpresa(), "Notificacoes")
                .Where(n => n.Usuario == usuario && !n.Excluida && ligadas.Any(a => Convert.ToUInt32(a.ID) == n.AreaNegocio
                    && !a.Itens.Any(i => i.TipoMovimento == n.TipoMovimento && !habilitada(i.ID))))
                .ToList();
        }
    }
}
