/*
 * Builds the simplified production-order card. BuscaOrdemProducao saves the request filter as
 * JSON, works out the date range with Periodo, and flattens the orders of every OrdensProducao
 * record. It keeps the orders NoFiltro accepts and then fills per-situation counts, summed
 * quantities, the late count and the demand total. BuscaFiltro reads the saved filter back and
 * recomputes the product code for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.Json;
using Microsoft.VisualBasic.CompilerServices;
using ELDETEC.Radar.API;
using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.PP.OrdemProducao;
using WKBancoDados;
using WKLMineracaoDados;
using WKLMineracaoDados.OrdemProducao;
using WKLMineracaoDados.Paginacao;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Production order card.
    /// </summary>
    public class DominioOrdemProducao : DominioProducaoBase
    {
        public DominioOrdemProducao(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {

        }

        /// <summary>
        /// The orders of table OrdensProducao (DadosCLI records) in the filter, counted per situation
        /// (the TypeSituacaoOrdemProducao bit in Situacao), the late ones and their quantities; the
        /// filter is saved for the user.
        /// </summary>
        public HttpStatusCode BuscaOrdemProducao(ref FiltroNET filtro, ref CardSimplificadoNET card)
        {
            // The Model's filter is saved: FiltroCLI keeps the period's dates but not its type.
            GravaFiltro(JsonSerializer.Serialize(filtro, UtilJSON.GetOpcoesDeSerializacao()));
            // A ref parameter cannot be used inside a lambda, so the filter is copied into a local
            // for the Where below.
            FiltroNET f = filtro;
            (DateTime inicio, DateTime fim) = Periodo(filtro);
            // Products are read once and handed to every NoFiltro call for the product check.
            List<RegistroProduto> produtos = Le<RegistroProduto>("Produtos");
            List<DadosCLI> dados = Le<DadosCLI>("OrdensProducao");
            // A record whose ListaOrdemProducao is null contributes no orders.
            List<DadosOrdemProducaoCLI> ordens = dados.SelectMany(d => d.ListaOrdemProducao ?? new List<DadosOrdemProducaoCLI>())
                .Where(o => NoFiltro(o, f, inicio, fim, produtos)).ToList();

            // Counts the orders whose Situacao equals the given value exactly.
            uint quantas(TypeSituacaoOrdemProducao situacao) => (uint)ordens.Count(o => o.Situacao == (ushort)situacao);
            // For example, two orders in unit 5 and one in unit 7 give two distinct units, so
            // UnMedida stays empty.
            List<long> unidades = ordens.Select(o => o.PonteiroUnMedida).Distinct().ToList();
            // DemandasProducao sums the count of every record, whether or not any of its orders
            // passed the filter.
            card.Dados = new CardConteudoSimplificadoNET
            {
                Grafico = new CardSimplificadoGraficoNET
                {
                    Planejadas = quantas(TypeSituacaoOrdemProducao.ePlanejada),
                    NaoIniciadas = quantas(TypeSituacaoOrdemProducao.eNaoIniciada),
                    Iniciadas = quantas(TypeSituacaoOrdemProducao.eIniciada),
                    Concluidas = quantas(TypeSituacaoOrdemProducao.eConcluida),
                    Suspensas = quantas(TypeSituacaoOrdemProducao.eSuspensa),
                    Interrompidas = quantas(TypeSituacaoOrdemProducao.eInterrompida)
                },
                Saldos = new CardSimplificadoSaldosNET
                {
                    QtdProgramada = FormataQuantidade(ordens.Sum(o => o.QtdProgramada)),
                    QtdProduzida = FormataQuantidade(ordens.Sum(o => o.QtdProduzida)),
                    Saldo = FormataQuantidade(ordens.Sum(o => o.Saldo)),
                    // The unit only when every order is in the same one.
                    UnMedida = unidades.Count == 1 ? Le<RegistroCodigoDescricao>("UnidadesMedida").FirstOrDefault(u => u.ID == unidades[0])?.Codigo ?? "" : ""
                },
                // Late: neither concluded nor interrupted, and delivery due before today.
                Atrasadas = (uint)ordens.Count(o => o.Situacao != (ushort)TypeSituacaoOrdemProducao.eConcluida
                    && o.Situacao != (ushort)TypeSituacaoOrdemProducao.eInterrompida && Data(o.DataEntrega) < DateTime.Today),
                DemandasProducao = (uint)dados.Sum(d => d.QntdDemandasProducao)
            };
            // Every kept order goes on a single page, so TotalPaginas is 1, or 0 when no order is
            // left.
            card.Paginacao = new DadosConsultaPaginacao { PaginaAtual = 1, TotalItens = ordens.Count, TotalPaginas = ordens.Count > 0 ? 1 : 0 };
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The saved filter (the default one when none was saved) with the product's codes.
        /// </summary>
        public void BuscaFiltro(ref FiltroRetornoNET filtro)
        {
            // When nothing was saved, the caller's filter is kept.
            filtro = LeFiltro<FiltroRetornoNET>() ?? filtro;
            // Produto is made non-null before its pointers are read for the code.
            filtro.Produto ??= new DadosProduto();
            filtro.CodigoProduto = CodigoProduto(filtro.Produto.PonteiroProduto, filtro.Produto.PonteiroItemGrade1, filtro.Produto.PonteiroItemGrade2, filtro.Produto.PonteiroItemGrade3);
        }

        /// <summary>
        /// All ranges are inclusive of both ends. eUltimos7Dias gives today minus 6 days through
        /// today, which is seven days; eEsteAno runs to 31 December, including days still to come.
        /// </summary>
        private static (DateTime Inicio, DateTime Fim) Periodo(FiltroNET filtro)
        {
            DateTime hoje = DateTime.Today;
            switch (filtro.Periodo)
            {
                case TypePeriodo.eHoje:
                    return (hoje, hoje);
                case TypePeriodo.eUltimos7Dias:
                    return (hoje.AddDays(-6), hoje);
                case TypePeriodo.eUltimos30Dias:
                    return (hoje.AddDays(-29), hoje);
                case TypePeriodo.eUltimos6Meses:
                    return (hoje.AddMonths(-6).AddDays(1), hoje);
                case TypePeriodo.eUltimos12Meses:
                    return (hoje.AddMonths(-12).AddDays(1), hoje);
                case TypePeriodo.eEsteAno:
                    return (new DateTime(hoje.Year, 1, 1), new DateTime(hoje.Year, 12, 31));
                default:
                    // Open ends of a custom period become MinValue and the date part of MaxValue,
                    // so they compare cleanly with the date-only day in NoFiltro.
                    return (DataFiltro(filtro.PeriodoInicial) ?? DateTime.MinValue, DataFiltro(filtro.PeriodoFinal) ?? DateTime.MaxValue.Date);
            }
        }

        /// <summary>
        /// The date of the chosen type in the period; service and item type bits (0: any); Situacao
        /// 1 in revision (not released yet), 2 authorised (released), 0 or 3 both; the product.
        /// </summary>
        private static bool NoFiltro(DadosOrdemProducaoCLI ordem, FiltroNET filtro, DateTime inicio, DateTime fim, List<RegistroProduto> produtos)
        {
            // Without a recognised TipoData, the emission date is used.
            long data = filtro.TipoData switch
            {
                TypeData.eLiberacao => ordem.DataLiberacao,
                TypeData.eProducao => ordem.DataProducao,
                TypeData.ePrevisaoInicio => ordem.DataPrevisao,
                _ => ordem.DataEmissao
            };
            // If no date can be read, dia is null, every comparison with it is false, and the
            // order is left out.
            DateTime? dia = Data(data)?.Date;
            bool liberada = ordem.DataLiberacao != 0;
            DadosProduto produto = filtro.Produto ?? new DadosProduto();
            // The Situacao bits combine. For example, 1 keeps only orders with DataLiberacao 0, 2
            // keeps only released ones, and 3 keeps both, as 0 does.
            return dia >= inicio && dia <= fim
                && (filtro.TipoAtendimento == 0 || (filtro.TipoAtendimento & ordem.FlagTipoAtendimento) != 0)
                && (filtro.TipoItemProduto == 0 || (filtro.TipoItemProduto & ordem.FlagTipoItemProduto) != 0)
                && (filtro.Situacao == 0 || ((filtro.Situacao & 1) != 0 && !liberada) || ((filtro.Situacao & 2) != 0 && liberada))
                && DoProduto(ordem.PosicaoProduto, produto.PonteiroProduto, produto.PonteiroItemGrade1, produto.PonteiroItemGrade2, produto.PonteiroItemGrade3, produtos);
        }
    }
}
