/*
 * Computes the bank-reconciliation card. Busca parses and saves the filter, reads the statement
 * lines within the period and selects the accounts. It then fills the overall share, the matching
 * service runs and one entry per bank with its accounts. Each share comes from Porcentagem over
 * the same filtered statement lines. BuscaFiltro restores the saved filter, or this month's
 * default, and adds the account codes.
 */
using API.FN.ConciliacaoTesourariaBanco;
using System.Text.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.FN.ConciliacaoTesourariaBanco;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Bank-versus-treasury reconciliation card: the share of the bank-statement lines (table
    /// ExtratosBancarios) already matched with the treasury, per account of table ContasBancarias, per
    /// bank of table Bancos and overall, with the statement-import runs of table ExecucoesServicos.
    /// </summary>
    public class DominioConciliacaoTesourariaBanco : DominioFinanceiroBase
    {
        /// <summary>
        /// The key under which this card's filter is saved and read.
        /// </summary>
        private const string Card = "ConciliacaoTesourariaBanco";

        public DominioConciliacaoTesourariaBanco(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The accounts of the filter (all when none), only those with statement lines in the period when
        /// VisualizarApenasContasComExtratos; the dates come as typed, a missing one leaves the period open.
        /// </summary>
        public HttpStatusCode Busca(ref FiltroNET filtro, ref CardNET card)
        {
            // A date that LePeriodo cannot read rejects the request before anything is saved.
            if (!LePeriodo(filtro.DataInicial, out DateTime? inicio) || !LePeriodo(filtro.DataFinal, out DateTime? fim))
                return HttpStatusCode.BadRequest;
            List<uint> selecionadas = filtro.Contas ?? new List<uint>();
            bool comExtratos = filtro.VisualizarApenasContasComExtratos;
            // The filter is saved with the dates as parsed and formatted again, not as typed. An
            // open side is saved through FormataPeriodo of a null date.
            GravaFiltro(Card, new FiltroCLI { DataInicial = FormataPeriodo(inicio), DataFinal = FormataPeriodo(fim), VisualizarApenasContasComExtratos = comExtratos, PonteiroContas = selecionadas });

            // An open start becomes 0 and an open end becomes uint.MaxValue, so the inclusive
            // comparisons below let every line through on that side.
            uint de = inicio.HasValue ? BancoDados.DataParaUInt32(inicio.Value) : 0;
            uint ate = fim.HasValue ? BancoDados.DataParaUInt32(fim.Value) : uint.MaxValue;
            // Every percentage below is computed from this one list, which is limited to the
            // period.
            List<RegistroExtratoBancario> extratos = Le<RegistroExtratoBancario>("ExtratosBancarios").Where(e => e.Data >= de && e.Data <= ate).ToList();
            List<DadosConsultaContasBancariasConteudo> bancos = Le<DadosConsultaContasBancariasConteudo>("Bancos");
            // When no account is chosen, every account is taken. With the statement-only flag, an
            // account must have a line in the period. Sorting by Classificacao also sets the order
            // of the banks, because GroupBy yields groups in the order their first account
            // appears.
            List<DadosConsultaContasBancariasConteudo> contas = Le<DadosConsultaContasBancariasConteudo>("ContasBancarias")
                .Where(c => selecionadas.Count == 0 || selecionadas.Contains((uint)c.ID))
                .Where(c => !comExtratos || extratos.Any(e => e.PonteiroConta == (uint)c.ID))
                .OrderBy(c => c.Classificacao).ToList();

            // Service runs are matched to accounts by name, NomeConta against the account's Nome.
            // Runs of accounts that were filtered out are left out.
            card.Dados = new CardConteudoNET
            {
                NumeroContas = (uint)contas.Count,
                PorcentagemConciliado = Porcentagem(extratos, contas),
                Bancos = new List<CardBancoNET>(),
                ExecucoesServicos = Le<CardExecucaoServicoCLI>("ExecucoesServicos").Where(e => contas.Any(c => c.Nome == e.NomeConta))
                    .Select(e => new CardExecucaoServicoNET
                    {
                        Id = e.Id,
                        ErroExecucao = e.ErroExecucao,
                        NomeConta = e.NomeConta,
                        MensagemStatus = e.MensagemStatus,
                        Status = e.Status,
                        TipoServico = e.TipoServico,
                        DataHoraExecucao = e.DataHoraExecucao
                    }).ToList()
            };
            // Set when any listed run failed. With no runs it is false.
            card.Dados.ErroAvisoExecucoesServicos = card.Dados.ExecucoesServicos.Any(e => e.ErroExecucao);
            // Accounts that BancoDaConta links to no bank are grouped under a null key and shown
            // as bank 0, Outras contas.
            foreach (IGrouping<DadosConsultaContasBancariasConteudo, DadosConsultaContasBancariasConteudo> doBanco in contas.GroupBy(c => BancoDaConta(bancos, c)))
            {
                // A bank's share is taken over all lines of its accounts together, not as the
                // average of the account shares. For example, an account with 5 of 10 lines
                // reconciled and another with 30 of 30 give 35/40, which is 87.50, not 75.
                card.Dados.Bancos.Add(new CardBancoNET
                {
                    Id = (uint)(doBanco.Key?.ID ?? 0),
                    Nome = doBanco.Key?.Nome ?? "Outras contas",
                    PorcentagemConciliado = Porcentagem(extratos, doBanco),
                    Contas = doBanco.Select(c => new CardContaNET
                    {
                        Id = (uint)c.ID,
                        Ponteiro = (uint)c.ID,
                        Nome = c.Nome,
                        Descricao = c.Fantasia,
                        PorcentagemConciliado = Porcentagem(extratos, new[] { c })
                    }).ToList()
                });
            }
            // Always OK once the dates were read.
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// Percent of the statement lines of the accounts that are reconciled; 0 without lines.
        /// </summary>
        private static string Porcentagem(List<RegistroExtratoBancario> extratos, IEnumerable<DadosConsultaContasBancariasConteudo> contas)
        {
            // Statement lines are linked to accounts by PonteiroConta equal to the account ID.
            HashSet<uint> ids = new HashSet<uint>(contas.Select(c => (uint)c.ID));
            List<RegistroExtratoBancario> linhas = extratos.Where(e => ids.Contains(e.PonteiroConta)).ToList();
            // For example, 3 reconciled lines out of 8 give 37.5. Accounts with no line give 0, so
            // there is no division by zero.
            decimal porcentagem = linhas.Count == 0 ? 0 : linhas.Count(e => e.Conciliado) * 100m / linhas.Count;
            // N2 gives two decimals, with separators that follow the current culture.
            return porcentagem.ToString("N2", System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The filter last used (when it holds anything), else this month up to today for all accounts;
        /// with the codes of the accounts chosen.
        /// </summary>
        public HttpStatusCode BuscaFiltro(ref FiltroRetornoNET filtro)
        {
            FiltroCLI gravado = LeFiltro<FiltroCLI>(Card);
            // A saved filter that holds nothing is treated like no saved filter. The default runs
            // from the first day of the current month to today, with all accounts.
            if (gravado == null || !gravado.TemDados())
                gravado = new FiltroCLI { DataInicial = FormataPeriodo(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1)), DataFinal = FormataPeriodo(DateTime.Today) };
            filtro.DataInicial = gravado.DataInicial;
            filtro.DataFinal = gravado.DataFinal;
            filtro.VisualizarApenasContasComExtratos = gravado.VisualizarApenasContasComExtratos;
            // A saved filter without an account list gives an empty list, which means all
            // accounts.
            filtro.Contas = gravado.PonteiroContas ?? new List<uint>();
            List<DadosConsultaContasBancariasConteudo> contas = Le<DadosConsultaContasBancariasConteudo>("ContasBancarias");
            // Codes come out in the order of the chosen ids. Ids no longer present in
            // ContasBancarias are dropped, so CodigoContas can be shorter than Contas.
            filtro.CodigoContas = filtro.Contas.Select(id => contas.FirstOrDefault(c => (uint)c.ID == id)?.Codigo).Where(c => c != null).ToList();
            return HttpStatusCode.OK;
        }
    }
}
