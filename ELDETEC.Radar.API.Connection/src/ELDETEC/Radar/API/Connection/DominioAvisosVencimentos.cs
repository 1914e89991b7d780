/*
 * Builds the payroll notices-and-deadlines card for one month. BuscaAvisosVencimentos saves the
 * filter and fills in the month. It then handles each notice kind in turn: the kind is skipped
 * when the filter leaves it out, and when the user lacks the screen permission its list becomes a
 * single placeholder with TemPermissao false. Otherwise the kind's rows are read, kept by month,
 * sub-type and location, and marked as permitted, while legal deadlines are computed by
 * PrazoAvisoLegal. Terminations take a second pass that blanks their out-of-month date.
 * BuscaFiltro returns the last saved filter.
 */
using ELDETEC.Radar.API.Model.FP.AvisosVencimentos;
using ELDETEC.Radar.API.Model.FP.Afastamentos;
using ELDETEC.Radar.API.Model.FP.Organograma;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using CentroCustoCard = ELDETEC.Radar.API.Model.FP.Ferias.CentroCustoCard;
using DepartamentoCard = ELDETEC.Radar.API.Model.FP.Ferias.DepartamentoCard;
using Telas = ELDETEC.Radar.API.Connection.DominioAcessoTelasFolha;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioAvisosVencimentos : DominioFolhaBase
    {
        public DominioAvisosVencimentos(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The notices and due dates of the month MesAno (the current one when none) for the kinds
        /// of TipoAvisoVencimento (all when none), their sub-types and the filter's departments and
        /// cost centres. A kind whose screen the user may not open comes back as its "no
        /// permission" entry. Each kind has its table of the card's rows; the legal deadlines are
        /// worked out.
        /// </summary>
        public HttpStatusCode BuscaAvisosVencimentos(ref FiltroAvisosVencimentos filtroNET, ref AvisosVencimentosCard cardNET)
        {
            // The filter is saved first, before MesAno is defaulted below.
            GravaFiltro(filtroNET);
            // Only the year and month of MesAno matter. The day is never compared.
            filtroNET.MesAno ??= DateTime.Today;
            // Lambdas cannot capture a ref parameter, so the filter and the month are copied into
            // locals that the local functions below can use.
            FiltroAvisosVencimentos filtro = filtroNET;
            DateTime mes = filtro.MesAno.Value;
            // A missing date never passes. A date passes when its year and month equal those of
            // the chosen month, whatever the day.
            bool NoMes(DateTime? data) => data.HasValue && data.Value.Year == mes.Year && data.Value.Month == mes.Month;
            // A row must pass both the department check and the cost-centre check. Each check
            // compares the row's id and code with the filter's id list and code list.
            bool NoLocalFiltro(DepartamentoCard departamento, CentroCustoCard centroCusto) =>
                NoLocal(departamento?.Id, departamento?.Codigo, filtro.Departamentos, filtro.ListaCodigoDepartamentos) &&
                NoLocal(centroCusto?.Id, centroCusto?.Codigo, filtro.CentrosCustos, filtro.ListaCodigoCentroCustos);
            // An empty kind list in the filter turns every kind on.
            bool Ativo(TipoAvisoVencimentoCard tipo) => filtro.TipoAvisoVencimento.Count == 0 || filtro.TipoAvisoVencimento.Contains(tipo);

            if (Ativo(TipoAvisoVencimentoCard.Afastamento))
            {
                // The placeholder replaces whatever the card's list already held for this kind.
                if (!PodeVer(Telas.IdTelaAfastamento))
                    MarcarSemPermissao(cardNET.Afastamentos, TipoAvisoVencimentoCard.Afastamento.ToString());
                else
                {
                    // The absence row names its cost centre only: the employee's one has the id and code.
                    List<GestaoHierarquia> empregados = Le<GestaoHierarquia>("Empregados");
                    // For each absence row, the employee list is searched by IdEmpregado. When no
                    // employee matches, the cost centre passed to the location check is null.
                    cardNET.Afastamentos = ComPermissao(Le<AfastamentoCard>("Afastamentos").Where(a => NoMes(a.Data) &&
                        NoTipo(filtro.TipoSituacao, a.TipoSituacao, TipoSituacaoAvisoVencimento.Afastamento) &&
                        NoLocalFiltro(a.Departamento, empregados.FirstOrDefault(e => e.Id == a.IdEmpregado)?.CentroCusto)), a => a.TemPermissao = true);
                }
            }

            // Legal notices are not read from a table. One entry is computed per legal sub-type.
            if (Ativo(TipoAvisoVencimentoCard.Legais))
            {
                if (!PodeVer(Telas.IdTelaEsocial))
                    MarcarSemPermissao(cardNET.AvisosLegais, TipoAvisoVencimentoCard.Legais.ToString());
                else
                    foreach (TipoAvisoLegalCard tipo in Enum.GetValues<TipoAvisoLegalCard>().Where(t => t != TipoAvisoLegalCard.Legais && NoTipo(filtro.TipoAvisoLegal, t, TipoAvisoLegalCard.Legais)))
                    {
                        // The group value Legais is excluded from the loop, and NoTipo filters the
                        // sub-types. A null deadline means the sub-type has none this month: the
                        // 13th-salary closing outside December, or a kind not mapped in
                        // PrazoAvisoLegal. Such a sub-type adds no entry.
                        DateTime? prazo = PrazoAvisoLegal(tipo, mes);
                        if (prazo.HasValue)
                            cardNET.AvisosLegais.Add(new AvisoLegalCard { Tipo = tipo, DataPrazo = prazo.Value, TipoDescricao = AvisoLegalCard.GetDescricaoTipo(tipo), TemPermissao = true });
                    }
            }

            // Contracts without a description get the one derived from their type.
            if (Ativo(TipoAvisoVencimentoCard.ContratoTrabalho))
            {
                if (!PodeVer(Telas.IdTelaContratoTrabalho))
                    MarcarSemPermissao(cardNET.ContratosTrabalho, TipoAvisoVencimentoCard.ContratoTrabalho.ToString());
                else
                    cardNET.ContratosTrabalho = ComPermissao(Le<ContratoTrabalhoCard>("ContratosTrabalho").Where(c => NoMes(c.Data) &&
                        NoTipo(filtro.TipoContratoTrabalho, c.Tipo, TipoContratoTrabalhoCard.ContratoTrabalho) && NoLocalFiltro(c.Departamento, c.CentroCusto)),
                        c => { c.TemPermissao = true; c.TipoDescricao ??= ContratoTrabalhoCard.GetDescricaoTipo(c.Tipo); });
            }

            // Terminations are read and filtered before permission is applied, because
            // FiltrarRescisoesPorPeriodo must run in both cases.
            if (Ativo(TipoAvisoVencimentoCard.PagamentoHomologacaoRescisao))
            {
                // The terminations whose notice or termination falls in the month; the other date
                // is blanked, so each shows on its date in the month.
                bool podeVerRescisao = PodeVer(Telas.IdTelaRescisao);
                // A row enters when either its termination date or its notice date lies in the
                // month, and its location passes the filter.
                cardNET.PagamentoHomologacaoRescisao = ComPermissao(Le<PagamentoHomologacaoRescisaoCard>("Rescisoes").Where(r =>
                    (NoMes(r.DataRescisao) || NoMes(r.DataAvisoPrevio)) && NoLocalFiltro(r.Departamento, r.CentroCusto)), r => r.TemPermissao = true);
                // Without permission this call empties the list. The placeholder must therefore be
                // added afterwards, or it would be discarded too.
                FiltrarRescisoesPorPeriodo(cardNET, filtro, podeVerRescisao);
                if (!podeVerRescisao)
                    MarcarSemPermissao(cardNET.PagamentoHomologacaoRescisao);
            }

            // The last-day-worked placeholder carries no kind name or date, unlike most other
            // kinds.
            if (Ativo(TipoAvisoVencimentoCard.UltimoDiaTrabalhado))
            {
                if (!PodeVer(Telas.IdTelaAvisoPrevio))
                    MarcarSemPermissao(cardNET.UltimoDiaTrabalhado);
                else
                    cardNET.UltimoDiaTrabalhado = ComPermissao(Le<UltimoDiaTrabalhadoCard>("UltimoDiaTrabalhado").Where(u => NoMes(u.Data) &&
                        NoLocalFiltro(u.Departamento, u.CentroCusto)), u => u.TemPermissao = true);
            }

            // Stability rows without an Estabilidade text get the description of their type.
            if (Ativo(TipoAvisoVencimentoCard.Estabilidades))
            {
                if (!PodeVer(Telas.IdTelaEstabilidades))
                    MarcarSemPermissao(cardNET.Estabilidades, TipoAvisoVencimentoCard.Estabilidades.ToString());
                else
                    cardNET.Estabilidades = ComPermissao(Le<EstabilidadesCard>("Estabilidades").Where(e => NoMes(e.Data) &&
                        NoTipo(filtro.TipoEstabilidade, e.Tipo, TipoEstabilidadeCard.Estabilidades) && NoLocalFiltro(e.Departamento, e.CentroCusto)),
                        e => { e.TemPermissao = true; e.Estabilidade ??= e.Tipo.GetDescricao(); });
            }

            // The dependants' placeholder stores the enum group value in TipoVencimento instead of
            // a kind name.
            if (Ativo(TipoAvisoVencimentoCard.Dependentes))
            {
                if (!PodeVer(Telas.IdTelaDependentes))
                    MarcarSemPermissao(cardNET.Dependentes, TipoAvisoVencimentoCard.Dependentes.ToString(), TipoDependenteCard.Dependentes);
                else
                    cardNET.Dependentes = ComPermissao(Le<DependentesCard>("Dependentes").Where(d => NoMes(d.Data) &&
                        NoTipo(filtro.TipoDependente, d.TipoVencimento, TipoDependenteCard.Dependentes) && NoLocalFiltro(d.Departamento, d.CentroCusto)),
                        d => { d.TemPermissao = true; d.TipoDependente ??= d.TipoVencimento.GetDescricao(); });
            }

            // Hour banks and collective-agreement validity both depend on the same screen,
            // IdTelaSindicatosEmpregados. They are filtered by month only, with no sub-type or
            // location check.
            if (Ativo(TipoAvisoVencimentoCard.BancoHoras))
            {
                if (!PodeVer(Telas.IdTelaSindicatosEmpregados))
                    MarcarSemPermissao(cardNET.BancosHoras, TipoAvisoVencimentoCard.BancoHoras.ToString());
                else
                    cardNET.BancosHoras = ComPermissao(Le<BancoHorasCard>("BancosHoras").Where(b => NoMes(b.Data)), b => b.TemPermissao = true);
            }

            if (Ativo(TipoAvisoVencimentoCard.VigenciaConvencoesColetivas))
            {
                if (!PodeVer(Telas.IdTelaSindicatosEmpregados))
                    MarcarSemPermissao(cardNET.VigenciaConvencoesColetivas, TipoAvisoVencimentoCard.VigenciaConvencoesColetivas.ToString());
                else
                    cardNET.VigenciaConvencoesColetivas = ComPermissao(Le<VigenciaConvencoesColetivasCard>("ConvencoesColetivas").Where(v => NoMes(v.Data)), v => v.TemPermissao = true);
            }

            // Certificate and exam rows without a description get the one derived from their type.
            if (Ativo(TipoAvisoVencimentoCard.AtestadosExamesASO))
            {
                if (!PodeVer(Telas.IdTelaASO))
                    MarcarSemPermissao(cardNET.AtestadosExamesASO, TipoAvisoVencimentoCard.AtestadosExamesASO.ToString());
                else
                    cardNET.AtestadosExamesASO = ComPermissao(Le<AtestadosExamesASOCard>("ExamesASO").Where(a => NoMes(a.Data) &&
                        NoTipo(filtro.TipoAtestadoExame, a.Tipo, TipoAtestadoExameCard.AtestadosExamesASO) && NoLocalFiltro(a.Departamento, a.CentroCusto)),
                        a => { a.TemPermissao = true; a.TipoDescricao ??= a.Tipo.GetDescricao(); });
            }
            // The call always answers OK. A denied kind is reported through its placeholder row,
            // not through the status.
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The filter the user last searched with (or the default one), with its sub-types listed.
        /// </summary>
        public void BuscaFiltro(ref FiltroRetornoAvisosVencimentos filtroRetorno)
        {
            // When nothing was saved, the caller's object is kept as the default.
            filtroRetorno = LeFiltro<FiltroRetornoAvisosVencimentos>() ?? filtroRetorno;
            // The list of kind codes is refreshed on whichever filter is returned, the saved one
            // or the default.
            filtroRetorno.AtualizarListaCodigoTipoAvisoVencimento();
        }

        /// <summary>
        /// The legal deadline of the month, or null when the month has none: eSocial periodic
        /// events (S-1299) on the 15th, the 13th salary's on 20 December, DARF, FGTS Digital and the
        /// worker's credit transfer on the 20th, each moved back to a weekday; the worker's credit
        /// is consulted on the month's first weekday.
        /// </summary>
        private static DateTime? PrazoAvisoLegal(TipoAvisoLegalCard tipo, DateTime mes)
        {
            // Builds the given day of the chosen month and steps passo days at a time until it
            // reaches a weekday. For example, when the 15th is a Sunday, Dia(15, -1) passes
            // Saturday and lands on Friday the 13th. When the 1st is a Saturday, Dia(1, 1) lands
            // on Monday the 3rd. Stepping back from the 15th or 20th, or forward from the 1st,
            // cannot leave the month.
            DateTime Dia(int dia, int passo)
            {
                DateTime data = new DateTime(mes.Year, mes.Month, dia);
                while (data.DayOfWeek == DayOfWeek.Saturday || data.DayOfWeek == DayOfWeek.Sunday)
                    data = data.AddDays(passo);
                return data;
            }

            // Any kind not listed in this switch has no deadline, so it never appears on the card.
            return tipo switch
            {
                TipoAvisoLegalCard.FechamentoDaFolhaS1299 => Dia(15, -1),
                TipoAvisoLegalCard.FechamentoDaFolhaS129913Salario => mes.Month == 12 ? Dia(20, -1) : null,
                TipoAvisoLegalCard.PagamentoDARF or TipoAvisoLegalCard.FGTSDigital or TipoAvisoLegalCard.RepasseCreditoTrabalhador => Dia(20, -1),
                TipoAvisoLegalCard.AtualizacaoCreditoTrabalhador => Dia(1, 1),
                _ => null
            };
        }

        /// <summary>
        /// A sub-type passes when the filter lists none of its kind, lists the kind's group code
        /// or lists the sub-type.
        /// </summary>
        private static bool NoTipo<T>(List<T> tipos, T tipo, T grupo)
        {
            // For example, a filter listing only the group code passes every sub-type of that
            // group. A filter listing one sub-type passes only that sub-type.
            return tipos == null || tipos.Count == 0 || tipos.Contains(grupo) || tipos.Contains(tipo);
        }

        /// <summary>
        /// The query is turned into a list before the action runs. The action therefore marks the
        /// same objects that go into the card, instead of copies from a later, second evaluation of
        /// the query.
        /// </summary>
        private static List<T> ComPermissao<T>(IEnumerable<T> itens, Action<T> permite)
        {
            List<T> lista = itens.ToList();
            lista.ForEach(permite);
            return lista;
        }

        /// <summary>
        /// Each MarcarSemPermissao overload empties the card's list in place and leaves one
        /// placeholder with TemPermissao false, so the list must not be null. The legal-notice
        /// placeholder carries no kind name or date.
        /// </summary>
        private void MarcarSemPermissao(List<AvisoLegalCard> lista, string tipoVencimento)
        {
            lista.Clear();
            var aviso = new AvisoLegalCard();
            aviso.TemPermissao = false;
            lista.Add(aviso);
        }

        /// <summary>
        /// The placeholder carries only TemPermissao false.
        /// </summary>
        private void MarcarSemPermissao(List<UltimoDiaTrabalhadoCard> lista)
        {
            lista.Clear();
            var aviso = new UltimoDiaTrabalhadoCard();
            aviso.TemPermissao = false;
            lista.Add(aviso);
        }

        /// <summary>
        /// Called after FiltrarRescisoesPorPeriodo has emptied the list, so the list ends with just
        /// this placeholder.
        /// </summary>
        private void MarcarSemPermissao(List<PagamentoHomologacaoRescisaoCard> lista)
        {
            lista.Clear();
            var aviso = new PagamentoHomologacaoRescisaoCard();
            aviso.TemPermissao = false;
            lista.Add(aviso);
        }

        /// <summary>
        /// The placeholder's type is the group value and its date is DateTime.MinValue, the same
        /// empty date used elsewhere on this card.
        /// </summary>
        private void MarcarSemPermissao(List<AtestadosExamesASOCard> lista, string tipoVencimento)
        {
            lista.Clear();
            var aviso = new AtestadosExamesASOCard();
            aviso.TemPermissao = false;
            aviso.TipoVencimento = tipoVencimento;
            aviso.Tipo = TipoAtestadoExameCard.AtestadosExamesASO;
            aviso.Data = DateTime.MinValue;
            lista.Add(aviso);
        }

        private void MarcarSemPermissao(List<VigenciaConvencoesColetivasCard> lista, string tipoVencimento)
        {
            lista.Clear();
            var aviso = new VigenciaConvencoesColetivasCard();
            aviso.TemPermissao = false;
            aviso.TipoVencimento = tipoVencimento;
            aviso.Data = DateTime.MinValue;
            lista.Add(aviso);
        }

        private void MarcarSemPermissao(List<BancoHorasCard> lista, string tipoVencimento)
        {
            lista.Clear();
            var aviso = new BancoHorasCard();
            aviso.TemPermissao = false;
            aviso.TipoVencimento = tipoVencimento;
            aviso.Data = DateTime.MinValue;
            lista.Add(aviso);
        }

        private void MarcarSemPermissao(List<AfastamentoCard> lista, string tipoVencimento)
        {
            lista.Clear();
            var aviso = new AfastamentoCard();
            aviso.TemPermissao = false;
            aviso.TipoVencimento = tipoVencimento;
            aviso.Data = DateTime.MinValue;
            lista.Add(aviso);
        }

        /// <summary>
        /// Unlike the other overloads, TipoVencimento here receives the enum group passed as tipo.
        /// The string argument is not stored.
        /// </summary>
        private void MarcarSemPermissao(List<DependentesCard> lista, string tipoVencimento, TipoDependenteCard tipo)
        {
            lista.Clear();
            var dependente = new DependentesCard();
            dependente.TemPermissao = false;
            dependente.TipoVencimento = tipo;
            dependente.Data = DateTime.MinValue;
            lista.Add(dependente);
        }

        private void MarcarSemPermissao(List<EstabilidadesCard> lista, string tipoVencimento)
        {
            lista.Clear();
            var estabilidade = new EstabilidadesCard();
            estabilidade.TemPermissao = false;
            estabilidade.TipoVencimento = tipoVencimento;
            estabilidade.Data = DateTime.MinValue;
            lista.Add(estabilidade);
        }

        private void MarcarSemPermissao(List<ContratoTrabalhoCard> lista, string tipoVencimento)
        {
            lista.Clear();

            var contrato = new ContratoTrabalhoCard();
            contrato.TemPermissao = false;
            contrato.TipoVencimento = tipoVencimento;
            contrato.Data = DateTime.MinValue;
            lista.Add(contrato);
        }

        /// <summary>
        /// Keeps only terminations touching the filter month and year; dates outside it are blanked
        /// to DateTime.MinValue rather than the item being dropped. When podeVerRescisao is false,
        /// every item is discarded and the list ends empty.
        /// </summary>
        private void FiltrarRescisoesPorPeriodo(AvisosVencimentosCard cardNET, FiltroAvisosVencimentos filtroNET, bool podeVerRescisao)
        {

            // A null list is left as it is.
            if (cardNET.PagamentoHomologacaoRescisao == null) return;

            // Kept rows are gathered apart and then copied back, so the card keeps the same list
            // object.
            var resultado = new List<PagamentoHomologacaoRescisaoCard>();

            foreach (var item in cardNET.PagamentoHomologacaoRescisao)
            {
                // A date counts only when present and after DateTime.MinValue, which this card
                // uses as a blanked date.
                var temDataRescisao = item.DataRescisao.HasValue && item.DataRescisao.Value > DateTime.MinValue;
                var temDataAvisoPrevio = item.DataAvisoPrevio.HasValue && item.DataAvisoPrevio.Value > DateTime.MinValue;

                // Without permission no row reaches resultado, so the list ends up empty.
                if (podeVerRescisao)
                {
                    // A row with neither date is dropped. A row with a termination date outside
                    // the month keeps the row but blanks that date.
                    if (temDataRescisao)
                    {
                        // This compares with MesAno, which is never null here because it was
                        // defaulted at the start of BuscaAvisosVencimentos. For example, a
                        // termination in the previous month whose notice falls in the chosen month
                        // keeps only the notice date.
                        if (item.DataRescisao.Value.Month != filtroNET.MesAno.Value.Month || item.DataRescisao.Value.Year != filtroNET.MesAno.Value.Year)
                        {
                            item.DataRescisao = DateTime.MinValue;
                        }
                    }
                    else if (!temDataAvisoPrevio) continue;

                    // The notice date gets the same treatment. The row is kept even if both dates
                    // are blanked here, because only rows with no dates at all were skipped
                    // earlier.
                    if (temDataAvisoPrevio && (item.DataAvisoPrevio.Value.Month != filtroNET.MesAno.Value.Month || item.DataAvisoPrevio.Value.Year != filtroNET.MesAno.Value.Year))
                    {
                        item.DataAvisoPrevio = DateTime.MinValue;
                    }

                    resultado.Add(item);
                }
            }

            // The list is refilled in its original order, minus the dropped rows.
            cardNET.PagamentoHomologacaoRescisao.Clear();
            foreach (var i in resultado)
            {
                cardNET.PagamentoHomologacaoRescisao.Add(i);
            }
        }
    }
}
