/*
 * Extends the filter with ListaCodigoTipoAvisoVencimento, a flat list of labelled items built from
 * the category enum lists. AtualizarListaCodigoTipoAvisoVencimento must be called after those
 * lists are filled. Until then the list stays empty, and it does not change when the inputs change
 * later.
 */
using System.Collections.Generic;
using System.Linq;
using ELDETEC.Radar.API.Model.FP.Afastamentos;

namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{
    public class FiltroRetornoAvisosVencimentos: FiltroAvisosVencimentos
    {
        public List<TipoAvisoVencimentoItem> ListaCodigoTipoAvisoVencimento { get; set; } = new List<TipoAvisoVencimentoItem>();

        /// <summary>
        /// Goes through ten category lists in a fixed order and adds one checked item for each
        /// selected value. Each item carries the enum's integer as Id, a label, and its category in
        /// Tipo. Labels come from the matching GetDescricao or GetDescricaoTipo where one exists;
        /// otherwise every value in that category gets the same fixed text. TipoAvisoVencimento
        /// itself is not read. Values from different enums can share an integer, so only Id and
        /// Tipo together tell items apart.
        /// </summary>
        public void AtualizarListaCodigoTipoAvisoVencimento()
        {
            // The list is built locally and assigned at the end, so each call replaces the
            // property instead of adding to what an earlier call produced.
            var listaTipoAvisoVencimento = new List<TipoAvisoVencimentoItem>();
            // The null checks let a caller leave out a category by setting it to null; a null or
            // empty list adds nothing.
            if (TipoSituacao != null && TipoSituacao.Any())
            {
                listaTipoAvisoVencimento.AddRange(TipoSituacao.Select(ts => new TipoAvisoVencimentoItem { Id = (int)ts, Nome = ts.GetDescricao(), Checked = true, Tipo = TipoAvisoVencimentoCard.Afastamento }));
            }

            if (TipoAvisoLegal != null && TipoAvisoLegal.Any())
            {
                listaTipoAvisoVencimento.AddRange(TipoAvisoLegal.Select(tal => new TipoAvisoVencimentoItem { Id = (int)tal, Nome = AvisoLegalCard.GetDescricaoTipo(tal), Checked = true, Tipo = TipoAvisoVencimentoCard.Legais }));
            }

            if (TipoContratoTrabalho != null && TipoContratoTrabalho.Any())
            {
                listaTipoAvisoVencimento.AddRange(TipoContratoTrabalho.Select(t => new TipoAvisoVencimentoItem { Id = (int)t, Nome = ContratoTrabalhoCard.GetDescricaoTipo(t), Checked = true, Tipo = TipoAvisoVencimentoCard.ContratoTrabalho }));
            }

            if (TipoPagamentoHomologacaoRescisao != null && TipoPagamentoHomologacaoRescisao.Any())
            {
                // Every selected value in this category gets the same label, so two payment types
                // are told apart only by Id.
                listaTipoAvisoVencimento.AddRange(TipoPagamentoHomologacaoRescisao.Select(p => new TipoAvisoVencimentoItem { Id = (int)p, Nome = "Pagamento/Homologação Rescisão", Checked = true, Tipo = TipoAvisoVencimentoCard.PagamentoHomologacaoRescisao }));
        }

            if (TipoUltimoDiaTrabalhado != null && TipoUltimoDiaTrabalhado.Any())
            {
                listaTipoAvisoVencimento.AddRange(TipoUltimoDiaTrabalhado.Select(p => new TipoAvisoVencimentoItem { Id = (int)p, Nome = "Aviso Prévio - Último Dia Trabalhado", Checked = true, Tipo = TipoAvisoVencimentoCard.UltimoDiaTrabalhado }));
            }

            if (TipoEstabilidade != null && TipoEstabilidade.Any())
            {
                listaTipoAvisoVencimento.AddRange(TipoEstabilidade.Select(e => new TipoAvisoVencimentoItem { Id = (int)e, Nome = e.GetDescricao(), Checked = true, Tipo = TipoAvisoVencimentoCard.Estabilidades }));
            }

            if (TipoDependente != null && TipoDependente.Any())
            {
                listaTipoAvisoVencimento.AddRange(TipoDependente.Select(d => new TipoAvisoVencimentoItem { Id = (int)d, Nome = d.GetDescricao(), Checked = true, Tipo = TipoAvisoVencimentoCard.Dependentes }));
            }

            if (TipoBancoHoras != null && TipoBancoHoras.Any())
            {
                listaTipoAvisoVencimento.AddRange(TipoBancoHoras.Select(p => new TipoAvisoVencimentoItem { Id = (int)p, Nome = "Banco de Horas", Checked = true, Tipo = TipoAvisoVencimentoCard.BancoHoras }));
            }

            if (TipoVigenciaConvencoesColetivas != null && TipoVigenciaConvencoesColetivas.Any())
            {
                listaTipoAvisoVencimento.AddRange(TipoVigenciaConvencoesColetivas.Select(p => new TipoAvisoVencimentoItem { Id = (int)p, Nome = "Vigência Convenções Coletivas", Checked = true, Tipo = TipoAvisoVencimentoCard.VigenciaConvencoesColetivas }));
        }

            if (TipoAtestadoExame != null && TipoAtestadoExame.Any())
            {
                listaTipoAvisoVencimento.AddRange(TipoAtestadoExame.Select(ta => new TipoAvisoVencimentoItem { Id = (int)ta, Nome = ta.GetDescricao(), Checked = true, Tipo = TipoAvisoVencimentoCard.AtestadosExamesASO }));
            }

            ListaCodigoTipoAvisoVencimento = listaTipoAvisoVencimento;
        }
    }
}
