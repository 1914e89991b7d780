/*
 * Computes each bank account's balance on a chosen date from the mined movements and returns a
 * list where accounts sit under a bank group or at the top when they have no bank. The filter is
 * validated, normalised and saved before any computing, and BuscaFiltroSaldoBanco later returns it
 * or builds a default. Each account also carries a notice for unreconciled statement entries and
 * for having no counted movements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model;
using WKBancoDados;
using WKLMineracaoDados.SaldoBanco;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Bank-balance card over table SaldoBanco (the mined SaldoBanco.Dados movements), with the accounts
    /// of table ContasBancarias under their banks of table Bancos.
    /// </summary>
    public class DominioSaldoBanco : DominioFinanceiroBase
    {
        /// <summary>
        /// Names both the movements table and the key the filter is saved under.
        /// </summary>
        private const string Card = "SaldoBanco";

        // TipoData options: which date of a movement places it before or after the balance date.
        private const uint DataDisponibilidade = 1, DataEmissao = 2, DataVencimento = 3;

        public DominioSaldoBanco(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The balance of each account on PeriodoFinal (today when EhHojePeriodoFinal or missing): its
        /// effective entries less its exits up to that date, grouped under its bank with the bank's total.
        /// </summary>
        public HttpStatusCode BuscaInformacoesCardSaldosBancarios(ref DadosCardFiltroSaldoBanco filtro, ref List<DadosCardSaldoBanco> lista)
        {
            // If either date cannot be read, the method returns BadRequest and saves nothing.
            if (!LePeriodo(filtro.PeriodoInicial, out DateTime? inicio) || !LePeriodo(filtro.PeriodoFinal, out DateTime? fim))
                return HttpStatusCode.BadRequest;
            filtro.PeriodoInicial = FormataPeriodo(inicio);
            filtro.PeriodoFinal = FormataPeriodo(fim);
            GravaFiltro(Card, filtro);

            // EhHojePeriodoFinal overrides the final date, and a missing one also means today;
            // PeriodoInicial is only validated and saved, never used in the balance.
            uint data = BancoDados.DataParaUInt32(filtro.EhHojePeriodoFinal ? DateTime.Today : fim ?? DateTime.Today);
            uint tipoData = filtro.TipoData;
            bool posteriores = filtro.ConsiderarDisponibilidadesPosteriores ?? false;
            // Only rows with StatusPrevisao 0 count. TipoData picks the date compared to the
            // balance date, and any value other than 2 or 3 uses availability. Unless later
            // availabilities are allowed, the availability date must also be on or before it; for
            // example, a row issued on day 5 and available on day 12 counts on day 10 by emission
            // date only when posteriores is set.
            List<Dados> movimentos = Le<Dados>(Card).Where(m => m.StatusPrevisao == 0
                && (tipoData == DataEmissao ? m.DataEmissao : tipoData == DataVencimento ? m.DataVencimento : m.DataDisponibilidade) <= data
                && (posteriores || m.DataDisponibilidade <= data)).ToList();
            // Statement entries up to the date that are not yet reconciled mark their account as
            // pending reconciliation.
            List<RegistroExtratoBancario> pendentes = Le<RegistroExtratoBancario>("ExtratosBancarios").Where(e => !e.Conciliado && e.Data <= data).ToList();
            List<DadosConsultaContasBancariasConteudo> bancos = Le<DadosConsultaContasBancariasConteudo>("Bancos");
            // Null means every account. ConsiderarContas with a null list gives an empty list, so
            // no accounts are shown.
            List<uint> contas = filtro.ConsiderarContas ? filtro.Contas ?? new List<uint>() : null;

            // Running bank totals are kept as numbers here, because the group's Saldo holds only
            // the formatted text.
            Dictionary<DadosCardSaldoBanco, long> totais = new Dictionary<DadosCardSaldoBanco, long>();
            foreach (DadosConsultaContasBancariasConteudo conta in Le<DadosConsultaContasBancariasConteudo>("ContasBancarias")
                .Where(c => contas == null || contas.Contains((uint)c.ID)).OrderBy(c => c.Classificacao))
            {
                uint id = (uint)conta.ID;
                List<Dados> daConta = movimentos.Where(m => m.PonteiroContaEntrada == id || m.PonteiroContaSaida == id).ToList();
                // Entries add and exits subtract; for example, 500 in and 200 out give 300. A
                // transfer between two listed accounts counts on each side.
                long saldo = daConta.Sum(m => (m.PonteiroContaEntrada == id ? m.Valor : 0) - (m.PonteiroContaSaida == id ? m.Valor : 0));
                DadosConsultaContasBancariasConteudo banco = BancoDaConta(bancos, conta);
                DadosCardSaldoBanco item = new DadosCardSaldoBanco
                {
                    Nome = conta.Nome,
                    Descricao = conta.Fantasia,
                    Saldo = FormataValor(saldo),
                    NumeroBanco = banco?.Codigo,
                    Id = id,
                    Conciliado = new DadosConciliado { ConciliacaoPendente = pendentes.Any(e => e.PonteiroConta == id) },
                    SaldoInicial = new DadosSaldoInicial { SaldoInicialNaoInformado = daConta.Count == 0 }
                };
                if (item.Conciliado.ConciliacaoPendente)
                    item.Conciliado.Notificacao = new DadosNotificacaoSaldo { Mensagem = "Há lançamentos do extrato a conciliar." };
                // "Not informed" only means that no movement of the account passed the filters.
                if (item.SaldoInicial.SaldoInicialNaoInformado)
                    item.SaldoInicial.Notificacao = new DadosNotificacaoSaldo { Mensagem = "Saldo inicial da conta não informado." };
                // The reconciliation message wins over the initial-balance one.
                item.DescricaoNotificacao = item.Conciliado.Notificacao?.Mensagem ?? item.SaldoInicial.Notificacao?.Mensagem;

                // An account with no bank is added at the top level, and its balance is in no
                // total.
                if (banco == null)
                {
                    lista.Add(item);
                    continue;
                }
                // Matching on TipoBanco keeps a bank group from being confused with an account
                // that has the same Id.
                DadosCardSaldoBanco grupo = lista.FirstOrDefault(g => g.TipoBanco && g.Id == (uint)banco.ID);
                if (grupo == null)
                {
                    grupo = new DadosCardSaldoBanco { Nome = banco.Nome, Descricao = banco.Fantasia, NumeroBanco = banco.Codigo, Id = (uint)banco.ID, TipoBanco = true, Bancos = new List<DadosCardSaldoBanco>() };
                    lista.Add(grupo);
                    totais[grupo] = 0;
                }
                grupo.Bancos.Add(item);
                totais[grupo] += saldo;
                // The group's text is rewritten after each account, so it holds the full total
                // once its last account is added.
                grupo.Saldo = FormataValor(totais[grupo]);
            }
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The filter last used, or today's balance by availability date of every account.
        /// </summary>
        public void BuscaFiltroSaldoBanco(ref DadosCardFiltroSaldoBanco filtro)
        {
            DadosCardFiltroSaldoBanco gravado = LeFiltro<DadosCardFiltroSaldoBanco>(Card);
            if (gravado != null)
            {
                filtro = gravado;
                // A saved filter marked "today" gets today's date again, instead of the date it
                // was saved on.
                if (filtro.EhHojePeriodoInicial)
                    filtro.PeriodoInicial = FormataPeriodo(DateTime.Today);
                if (filtro.EhHojePeriodoFinal)
                    filtro.PeriodoFinal = FormataPeriodo(DateTime.Today);
                return;
            }
            // The default period runs from the first day of the current month to today;
            // ConsiderarContas is left as received.
            filtro.PeriodoInicial = FormataPeriodo(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1));
            filtro.PeriodoFinal = FormataPeriodo(DateTime.Today);
            filtro.EhHojePeriodoFinal = true;
            filtro.TipoData = DataDisponibilidade;
            filtro.ConsiderarDisponibilidadesPosteriores = false;
            filtro.Contas = new List<uint>();
        }

        public void BuscaInformacoesFiltroTipoData(ref List<DadosCardItemFiltroSaldoBanco> lista)
        {
            // The option values match the TipoData constants tested in the balance.
            lista.Add(new DadosCardItemFiltroSaldoBanco("Data de disponibilidade", (int)DataDisponibilidade));
            lista.Add(new DadosCardItemFiltroSaldoBanco("Data de emissão", (int)DataEmissao));
            lista.Add(new DadosCardItemFiltroSaldoBanco("Data de vencimento", (int)DataVencimento));
        }
    }
}
