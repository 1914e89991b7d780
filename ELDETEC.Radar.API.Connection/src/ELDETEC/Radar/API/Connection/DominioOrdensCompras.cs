using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using API.CM.IndicadorCompra;
using API.CM.OrdemCompra;
using API.FT;
using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.CM.OrdemCompra;
using WKLMineracaoDados.IndicadorCompra;
using WKLMineracaoDados.OrdemCompra;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Purchase orders card: the mined orders of table OrdensCompras (WKLMineracaoDados.OrdemCompra
    /// records) and the purchase indicators of table IndicadoresCompras.
    /// </summary>
    public class DominioOrdensCompras : DominioComprasBase
    {
        public DominioOrdensCompras(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }

        /// <summary>
        /// Saves the filter; per supplier the value of its orders, its share of the total, the payment
        /// term weighted by the instalments and whether an order has an outdated index; the totals; the
        /// orders with an item past its delivery date; the purchase cycle (request to entry, in days)
        /// of the current period and of the one it is compared with.
        /// </summary>
        public HttpStatusCode BuscaOrdensCompras(ref FiltroNET filtroNET, ref CardSimplificadoNET cardSimplificado)
        {
            FiltroGeralCLI filtro = ParaCLI(filtroNET);
            GravaFiltro(filtro);

            List<DadosCLI> ordens = Ordens(filtro);
            long total = ordens.Sum(Valor);
            Dictionary<uint, string> fornecedores = Nomes<RegistroConta>("Contas", c => c.ID, c => c.Nome);
            DateTime hoje = DateTime.Today;
            var periodos = Periodos(filtro.Indicadores, hoje);
            List<DadosCicloCompra> ciclos = Le<DadosIndicadoresCompras>("IndicadoresCompras").SelectMany(i => i.ListaCicloCompras ?? new List<DadosCicloCompra>()).ToList();

            cardSimplificado.Dados = new CardConteudoSimplificadoNET
            {
                Fornecedores = ordens.GroupBy(o => o.PonteiroFornecedor).Select(g => new
                {
                    Fornecedor = g.Key,
                    Valor = g.Sum(Valor),
                    Parcelas = g.SelectMany(o => o.ListaParcela ?? new List<DadosParcelaCLI>()).ToList(),
                    IndiceDesatualizado = g.Any(o => o.IndiceDesatualizado != 0)
                }).OrderByDescending(f => f.Valor).Select(f => new CardFornecedorSimplificadoNET
                {
                    Id = f.Fornecedor,
                    Nome = Nome(fornecedores, f.Fornecedor),
                    Valor = FormataValor(f.Valor),
                    Percentual = FormataValor(total == 0 ? 0 : (long)Math.Round(f.Valor * 10000m / total, MidpointRounding.AwayFromZero)),
                    PrazoMedio = f.Parcelas.Sum(p => p.Valor) == 0 ? "0" : (f.Parcelas.Sum(p => p.Valor * p.PrazoPagamento) / f.Parcelas.Sum(p => p.Valor)).ToString(),
                    IndiceDesatualizado = f.IndiceDesatualizado,
                    ListaPonteiroFornecedor = new List<uint> { f.Fornecedor }
                }).ToList(),
                Total = new CardTotalSimplificadoNET { Quantidade = ordens.Count.ToString(), Valor = FormataValor(total) },
                Ciclo = new CardCicloSimplificadoNET
                {
                    Atual = Media(ciclos.Where(c => NoPeriodo(c.DataEntrada, periodos.Atual)).Select(c => Dias(c.DataSolicitacao, c.DataEntrada))),
                    Anterior = Media(ciclos.Where(c => NoPeriodo(c.DataEntrada, periodos.Comparado)).Select(c => Dias(c.DataSolicitacao, c.DataEntrada))),
                    PeriodoAnteriorInicial = FormataData(periodos.Comparado.Inicio),
                    PeriodoAnteriorFinal = FormataData(periodos.Comparado.Fim)
                },
                ListaChaveOCAtrasada = ordens.Where(o => Entrega(o) < hoje).Select(o => o.Chave.ToString()).ToList()
            };
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The filter last used on the card (the default one when none), with the codes chosen.
        /// </summary>
        public HttpStatusCode BuscaFiltro(ref FiltroRetornoNET retFiltroNET)
        {
            FiltroGeralCLI filtro = LeFiltro<FiltroGeralCLI>() ?? ParaCLI(new FiltroNET());
            retFiltroNET.Produto = Produto(filtro.Produto);
            retFiltroNET.ListaServico = Servicos(filtro.ListaServico);
            retFiltroNET.ListaFornecedor = filtro.ListaFornecedor ?? new List<uint>();
            retFiltroNET.ListaTransportadora = filtro.ListaTransportadora ?? new List<uint>();
            retFiltroNET.ListaComprador = filtro.ListaComprador ?? new List<uint>();
            if (filtro.Indicadores != null)
                retFiltroNET.Indicadores = new FiltroIndicadoresNET
                {
                    Periodo = (TypeTipoPeriodo)filtro.Indicadores.TipoPeriodo,
                    CompararCom = (TypeCompararCom)filtro.Indicadores.TipoComparacao,
                    CalcularIndicador = (TypeCalculoIndicador)filtro.Indicadores.TipoCalculo
                };
            retFiltroNET.CodigoProduto = CodigoProduto(filtro.Produto);
            retFiltroNET.CodigosServicos = Codigos<RegistroServico>("Servicos", retFiltroNET.ListaServico.Select(s => s.Ponteiro).ToList(), s => s.ID, s => s.Codigo);
            retFiltroNET.CodigosFornecedores = Codigos<RegistroConta>("Contas", retFiltroNET.ListaFornecedor, c => c.ID, c => c.Codigo);
            retFiltroNET.CodigosTransportadoras = Codigos<RegistroConta>("Contas", retFiltroNET.ListaTransportadora, c => c.ID, c => c.Codigo);
            retFiltroNET.CodigosCompradores = Codigos<DadosConsultaCompradoresConteudo>("Compradores", retFiltroNET.ListaComprador, c => c.ID, c => c.Codigo);
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The orders of the suppliers selected (all when none), earliest delivery first, one page; the
        /// average delivery time (e-mail to the supplier until entry, in days) of those suppliers in
        /// the current and compared periods.
        /// </summary>
        public HttpStatusCode BuscaOrdensComprasDetalhado(ref FiltroDetalhadoNET filtroNET, ref CardDetalhadoNET cardDetalhado)
        {
            FiltroGeralCLI filtro = ParaCLI(filtroNET);
            List<uint> selecao = filtroNET.ListaSelecao;
            List<DadosCLI> ordens = Ordens(filtro).Where(o => NaLista(selecao, o.PonteiroFornecedor)).OrderBy(Entrega).ThenBy(o => o.Chave).ToList();
            Dictionary<uint, string> contas = Nomes<RegistroConta>("Contas", c => c.ID, c => c.Nome);
            var periodos = Periodos(filtro.Indicadores, DateTime.Today);
            List<DadosTempoMedioEntrega> entregas = Le<DadosIndicadoresCompras>("IndicadoresCompras")
                .SelectMany(i => i.ListaTempoMedioEntrega ?? new List<DadosTempoMedioEntrega>())
                .Where(e => NaLista(selecao, e.PonteiroFornecedor) && NaLista(filtro.ListaFornecedor, e.PonteiroFornecedor)).ToList();

            cardDetalhado.Paginacao = Pagina(ordens, filtroNET.NumPagina, filtroNET.QtdItens, out List<DadosCLI> pagina);
            cardDetalhado.Dados = new CardConteudoDetalhadoNET
            {
                TempoMedioEntrega = new CardTempoMedioEntregaDetalhadoNET
                {
                    Atual = Media(entregas.Where(e => NoPeriodo(e.DataEntrada, periodos.Atual)).Select(e => Dias(e.DataEnvioEmail, e.DataEntrada))),
                    Anterior = Media(entregas.Where(e => NoPeriodo(e.DataEntrada, periodos.Comparado)).Select(e => Dias(e.DataEnvioEmail, e.DataEntrada)))
                },
                ListaOC = pagina.Select(o => new CardOCDetalhadoNET
                {
                    Id = (uint)ordens.IndexOf(o) + 1,
                    NomeFornecedor = Nome(contas, o.PonteiroFornecedor),
                    Classificacao = Nome(contas, o.PonteiroClassificacao),
                    PrazoEntrega = FormataData(Entrega(o)),
                    DiasAVencer = (Entrega(o) - DateTime.Today).Days.ToString(),
                    Valor = FormataValor(Valor(o)),
                    ChaveOC = o.Chave.ToString()
                }).ToList()
            };
            return HttpStatusCode.OK;
        }

        private static FiltroGeralCLI ParaCLI(FiltroNET filtroNET)
        {
            FiltroIndicadoresNET indicadores = filtroNET.Indicadores ?? new FiltroIndicadoresNET();
            return new FiltroGeralCLI
            {
                Produto = Posicao(filtroNET.Produto),
                ListaServico = Posicoes(filtroNET.ListaServico),
                ListaFornecedor = filtroNET.ListaFornecedor ?? new List<uint>(),
                ListaTransportadora = filtroNET.ListaTransportadora ?? new List<uint>(),
                ListaComprador = filtroNET.ListaComprador ?? new List<uint>(),
                Indicadores = new FiltroIndicadoresCLI
                {
                    TipoPeriodo = (uint)indicadores.Periodo,
                    TipoComparacao = (uint)indicadores.CompararCom,
                    TipoCalculo = (uint)indicadores.CalcularIndicador
                }
            };
        }

        /// <summary>
        /// The orders of the suppliers, carriers and buyers of the filter that hold its product and one
        /// of its services.
        /// </summary>
        private List<DadosCLI> Ordens(FiltroGeralCLI filtro)
        {
            Dictionary<uint, string> produtos = Nomes<RegistroProduto>("Produtos", p => p.ID, p => p.Classificacao);
            Dictionary<uint, string> servicos = Nomes<RegistroServico>("Servicos", s => s.ID, s => s.Classificacao);
            return Le<DadosCLI>("OrdensCompras").Where(o =>
                NaLista(filtro.ListaFornecedor, o.PonteiroFornecedor) && NaLista(filtro.ListaTransportadora, o.PonteiroTransportadora)
                && NaLista(filtro.ListaComprador, o.PonteiroComprador)
                && (!filtro.Produto.TemDados() || Itens(o).Any(i => i.EhServico == 0 && NoFiltro(filtro.Produto, i.PosicaoProduto, produtos)))
                && (filtro.ListaServico.Count == 0 || Itens(o).Any(i => i.EhServico != 0 && filtro.ListaServico.Any(s => NoFiltro(s, i.PosicaoProduto, servicos)))))
                .ToList();
        }

        private static List<DadosItemCLI> Itens(DadosCLI ordem)
        {
            return ordem.ListaItem ?? new List<DadosItemCLI>();
        }

        private static long Valor(DadosCLI ordem)
        {
            return Itens(ordem).Sum(i => i.Valor);
        }

        /// <summary>
        /// The earliest delivery date of the order's items (its issue date when it has none).
        /// </summary>
        private static DateTime Entrega(DadosCLI ordem)
        {
            return Data(Itens(ordem).Where(i => i.DataEntrega != 0).Select(i => i.DataEntrega).DefaultIfEmpty(ordem.DataEmissao).Min());
        }

        /// <summary>
        /// The current period of the indicator settings (the month, quarter, half or year of today, up
        /// to today with DataAtual, whole with TodoPeriodo) and the one it is compared with (the one
        /// before, or the same a year earlier), as long as the current one.
        /// </summary>
        private static ((DateTime Inicio, DateTime Fim) Atual, (DateTime Inicio, DateTime Fim) Comparado) Periodos(FiltroIndicadoresCLI indicadores, DateTime hoje)
        {
            int meses = (TypeTipoPeriodo)indicadores.TipoPeriodo switch { TypeTipoPeriodo.Trimestral => 3, TypeTipoPeriodo.Semestral => 6, TypeTipoPeriodo.Anual => 12, _ => 1 };
            bool todoPeriodo = (TypeCalculoIndicador)indicadores.TipoCalculo == TypeCalculoIndicador.TodoPeriodo;
            DateTime inicio = new DateTime(hoje.Year, (hoje.Month - 1) / meses * meses + 1, 1);
            DateTime inicioComparado = (TypeCompararCom)indicadores.TipoComparacao == TypeCompararCom.PeriodoAnoAnterior ? inicio.AddYears(-1) : inicio.AddMonths(-meses);
            DateTime fimComparado = inicioComparado.AddMonths(meses).AddDays(-1);
            if (!todoPeriodo && inicioComparado.AddDays((hoje - inicio).Days) < fimComparado)
                fimComparado = inicioComparado.AddDays((hoje - inicio).Days);
            return ((inicio, todoPeriodo ? inicio.AddMonths(meses).AddDays(-1) : hoje), (inicioComparado, fimComparado));
        }

        private static bool NoPeriodo(string data, (DateTime Inicio, DateTime Fim) periodo)
        {
            DateTime dia = Data(long.Parse(data));
            return dia >= periodo.Inicio && dia <= periodo.Fim;
        }

        private static int Dias(string inicio, string fim)
        {
            return (Data(long.Parse(fim)) - Data(long.Parse(inicio))).Days;
        }

        /// <summary>
        /// The rounded average in days; null when there is nothing to average.
        /// </summary>
        private static string Media(IEnumerable<int> dias)
        {
            List<int> lista = dias.ToList();
            return lista.Count == 0 ? null : Math.Round(lista.Average(), MidpointRounding.AwayFromZero).ToString();
        }
    }
}
