/*
 * Collects the filter choices for the AvisosVencimentos cards: department and cost-centre ids, one
 * list per notice category, code-string lists and optional dates. Every list starts out empty, so
 * a new instance reports no filter through TemDados. FiltroRetornoAvisosVencimentos extends this
 * class to turn the chosen categories into labelled items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.Radar.API.Model.FP.Afastamentos;

namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{

    public class FiltroAvisosVencimentos
    {
        public FiltroTipoLocalTrabalhoAvisosVencimentosCard TipoLocalTrabalho { get; set; }

        /// <summary>
        /// The empty initial lists let callers add to them or call Any() without null checks,
        /// unless a list is later replaced with null.
        /// </summary>
        public List<ushort> Departamentos { get; set; } = new List<ushort>();

        public List<ushort> CentrosCustos { get; set; } = new List<ushort>();

        public List<TipoSituacaoAvisoVencimento> TipoSituacao { get; set; } = new List<TipoSituacaoAvisoVencimento>();

        public List<TipoAvisoLegalCard> TipoAvisoLegal { get; set; } = new List<TipoAvisoLegalCard>();

        public List<TipoContratoTrabalhoCard> TipoContratoTrabalho { get; set; } = new List<TipoContratoTrabalhoCard>();

        public List<TipoPagamentoHomologacaoRescisaoCard> TipoPagamentoHomologacaoRescisao { get; set; } = new List<TipoPagamentoHomologacaoRescisaoCard>();

        public List<TipoUltimoDiaTrabalhadoCard> TipoUltimoDiaTrabalhado { get; set; } = new List<TipoUltimoDiaTrabalhadoCard>();

        public List<TipoEstabilidadeCard> TipoEstabilidade { get; set; } = new List<TipoEstabilidadeCard>();

        public List<TipoDependenteCard> TipoDependente { get; set; } = new List<TipoDependenteCard>();

        public List<TipoBancoHorasCard> TipoBancoHoras { get; set; } = new List<TipoBancoHorasCard>();

        public List<TipoVigenciaConvencoesColetivasCard> TipoVigenciaConvencoesColetivas { get; set; } = new List<TipoVigenciaConvencoesColetivasCard>();

        public List<TipoAtestadoExameCard> TipoAtestadoExame { get; set; } = new List<TipoAtestadoExameCard>();

        public List<TipoAvisoVencimentoCard> TipoAvisoVencimento { get; set; } = new List<TipoAvisoVencimentoCard>();

        /// <summary>
        /// These code-string lists sit alongside the numeric Departamentos and CentrosCustos, and
        /// TemDados does not read them.
        /// </summary>
        public List<string> ListaCodigoDepartamentos { get; set; } = new List<string>();

        public List<string> ListaCodigoCentroCustos { get; set; } = new List<string>();

        public DateTime? Data { get; set; }

        public DateTime? MesAno { get; set; }

        /// <summary>
        /// Returns true once any of the thirteen listed collections has an element, stopping at the
        /// first one that does. TipoLocalTrabalho, the two code-string lists, Data and MesAno are
        /// not read, so a filter with only a date set returns false. Each listed collection must be
        /// non-null, because Any() throws on null.
        /// </summary>
        public bool TemDados()
        {
            return Departamentos.Any()
                || CentrosCustos.Any()
                || TipoSituacao.Any()
                || TipoAvisoLegal.Any()
                || TipoContratoTrabalho.Any()
                || TipoPagamentoHomologacaoRescisao.Any()
                || TipoAvisoVencimento.Any()
                || TipoUltimoDiaTrabalhado.Any()
                || TipoEstabilidade.Any()
                || TipoDependente.Any()
                || TipoBancoHoras.Any()
                || TipoVigenciaConvencoesColetivas.Any()
                || TipoAtestadoExame.Any();
        }

    }
}
