/*
 * Serves the purchase-requests card. BuscaSolicitacoesCompras converts the incoming filter to its
 * stored form, saves it, filters and orders the mined requests, and returns one page with names
 * resolved from lookup tables. BuscaFiltro reads the saved filter back, or builds the default from
 * an empty FiltroNET, and adds the codes of the chosen products, accounts, services, requesters,
 * departments and buyers. ParaCLI is the conversion both methods share, so a default filter gets
 * the same treatment as a saved one. Itens and Rateios turn null item and apportionment lists into
 * empty ones so the filter conditions can enumerate them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using API.CM.SolicitacaoCompra;
using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.CM.SolicitacaoCompra;
using WKLMineracaoDados.Paginacao;
using WKLMineracaoDados.SolicitacaoCompra;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Purchase requests card: the mined requests of table SolicitacoesCompras
    /// (WKLMineracaoDados.SolicitacaoCompra records).
    /// </summary>
    public class DominioSolicitacoesCompras : DominioComprasBase
    {
        public DominioSolicitacoesCompras(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// Saves the filter; one page of the requests in it, the most urgent need first: only the
        /// pending ones unless MostrarSituacao, which shows them in every situation.
        /// </summary>
        public HttpStatusCode BuscaSolicitacoesCompras(ref FiltroNET filtroNET, ref CardSimplificadoNET cardSimplificado)
        {
            // The filter is stored before the query runs, so it is saved even if the reading below
            // throws.
            FiltroGeralCLI filtro = ParaCLI(filtroNET);
            GravaFiltro(filtro);

            // Maps keyed by ID that hold Classificacao, which NoFiltro uses to match the filter's
            // positions against a request's pointers; classes serves both the Classificacao and
            // the Gerencial conditions.
            Dictionary<uint, string> produtos = Nomes<RegistroProduto>("Produtos", p => p.ID, p => p.Classificacao);
            Dictionary<uint, string> servicos = Nomes<RegistroServico>("Servicos", s => s.ID, s => s.Classificacao);
            Dictionary<uint, string> classes = Nomes<RegistroConta>("Contas", c => c.ID, c => c.Classificacao);
            // Trimmed so that " 123 " matches request 123; a null or empty number means no number
            // condition. The comparison is on Chave as text, so "0123" does not match Chave 123.
            string numero = filtro.NroSolicitacao?.Trim();
            // A request must pass every condition. Without MostrarSituacao only pending ones stay.
            // Classificacao passes when the request's own account or any apportionment account is
            // in the filter, and Gerencial does the same with the managerial pointers of every
            // apportionment. The product condition applies only when a product is set and needs
            // some item with EhServico 0 that matches. The service condition applies only when
            // services are chosen and needs some item with a nonzero EhServico that matches any of
            // them. Ties on the need date are ordered by Chave.
            List<DadosCLI> solicitacoes = Le<DadosCLI>("SolicitacoesCompras").Where(s =>
                (filtro.MostrarSituacao || s.Pendente) && (string.IsNullOrEmpty(numero) || s.Chave.ToString() == numero)
                && NaLista(filtro.ListaRequisitante, s.PonteiroRequisitante) && NaLista(filtro.ListaDepartamento, s.PonteiroDepartamento)
                && NaLista(filtro.ListaComprador, s.PonteiroComprador)
                && NoFiltro(filtro.Classificacao, Rateios(s).Select(r => r.PonteiroClassificacao).Append(s.PonteiroClassificacao), classes)
                && NoFiltro(filtro.Gerencial, Rateios(s).SelectMany(r => r.ListaPonteiroGerencial ?? new List<uint>()).Append(s.PonteiroGerencial), classes)
                && (!filtro.Produto.TemDados() || Itens(s).Any(i => i.EhServico == 0 && NoFiltro(filtro.Produto, i.PosicaoProduto, produtos)))
                && (filtro.ListaServico.Count == 0 || Itens(s).Any(i => i.EhServico != 0 && filtro.ListaServico.Any(f => NoFiltro(f, i.PosicaoProduto, servicos)))))
                .OrderBy(s => s.DataNecessidade).ThenBy(s => s.Chave).ToList();

            // These maps are for display. Contas is read again here for Nome, while the map built
            // from it above holds Classificacao.
            Dictionary<uint, string> requisitantes = Nomes<DadosConsultaRequisitantesConteudo>("Requisitantes", r => r.ID, r => r.Descricao);
            Dictionary<uint, string> departamentos = Nomes<DadosConsultaDepartamentosConteudo>("Departamentos", d => d.ID, d => d.Descricao);
            Dictionary<uint, string> contas = Nomes<RegistroConta>("Contas", c => c.ID, c => c.Nome);
            // Pagina receives the full ordered list and hands back the page items in pagina. It
            // uses NumPagina and QtdItens of filtroNET as sent, not the values that ParaCLI
            // clamped for the saved filter.
            cardSimplificado.Paginacao = Pagina(solicitacoes, filtroNET.NumPagina, filtroNET.QtdItens, out List<DadosCLI> pagina);
            // Id is the position in the full filtered list plus one, so ids number the whole list
            // instead of restarting on each page. DiasAVencer counts the days from today to the
            // need date and turns negative once that date has passed; a date two days ago gives
            // "-2".
            cardSimplificado.Dados = pagina.Select(s => new CardConteudoSimplificadoNET
            {
                Id = (uint)solicitacoes.IndexOf(s) + 1,
                Requisitante = Nome(requisitantes, s.PonteiroRequisitante),
                SolicitacaoNro = s.Chave.ToString(),
                Departamento = Nome(departamentos, s.PonteiroDepartamento),
                Data = FormataData(Data(s.DataEmissao)),
                DiasAVencer = (Data(s.DataNecessidade) - DateTime.Today).Days.ToString(),
                Classificacao = Nome(contas, s.PonteiroClassificacao),
                StatusSolicitacao = (TypeStatusSolicitacao)s.Situacao
            }).ToList();
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The filter last used on the card (the default one when none), with the codes chosen.
        /// </summary>
        public HttpStatusCode BuscaFiltro(ref FiltroRetornoNET retFiltroNET)
        {
            // With no saved filter, the default is built from an empty FiltroNET through ParaCLI,
            // so it has the same shape a save would store.
            FiltroGeralCLI filtro = LeFiltro<FiltroGeralCLI>() ?? ParaCLI(new FiltroNET());
            retFiltroNET.NroSolicitacao = filtro.NroSolicitacao;
            retFiltroNET.MostrarSituacao = filtro.MostrarSituacao;
            retFiltroNET.Produto = Produto(filtro.Produto);
            retFiltroNET.Classificacao = Conta(filtro.Classificacao);
            retFiltroNET.Gerencial = Conta(filtro.Gerencial);
            retFiltroNET.ListaServico = Servicos(filtro.ListaServico);
            // Null lists come back empty, so the client always receives a list.
            retFiltroNET.ListaRequisitante = filtro.ListaRequisitante ?? new List<uint>();
            retFiltroNET.ListaDepartamento = filtro.ListaDepartamento ?? new List<uint>();
            retFiltroNET.ListaComprador = filtro.ListaComprador ?? new List<uint>();
            // With no pagination saved, the defaults are page 1 with 10 items.
            retFiltroNET.NumPagina = (int)(filtro.Paginacao?.NumPagina ?? 1);
            retFiltroNET.QtdItens = (int)(filtro.Paginacao?.QtdItens ?? 10);
            retFiltroNET.CodigoProduto = CodigoProduto(filtro.Produto);
            retFiltroNET.CodigoClassificacao = CodigoConta(filtro.Classificacao);
            retFiltroNET.CodigoGerencial = CodigoConta(filtro.Gerencial);
            // The service codes are looked up by the pointers of the ListaServico just returned,
            // so they follow the same order.
            retFiltroNET.CodigosServicos = Codigos<RegistroServico>("Servicos", retFiltroNET.ListaServico.Select(s => s.Ponteiro).ToList(), s => s.ID, s => s.Codigo);
            retFiltroNET.CodigosRequisitantes = Codigos<DadosConsultaRequisitantesConteudo>("Requisitantes", retFiltroNET.ListaRequisitante, r => r.ID, r => r.Codigo);
            retFiltroNET.CodigosDepartamentos = Codigos<DadosConsultaDepartamentosConteudo>("Departamentos", retFiltroNET.ListaDepartamento, d => d.ID, d => d.Codigo);
            retFiltroNET.CodigosCompradores = Codigos<DadosConsultaCompradoresConteudo>("Compradores", retFiltroNET.ListaComprador, c => c.ID, c => c.Codigo);
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// Negative page numbers and sizes become 0 before the cast, because casting a negative int
        /// to uint would wrap it; -1 would become 4294967295. Null lists become empty.
        /// </summary>
        private static FiltroGeralCLI ParaCLI(FiltroNET filtroNET)
        {
            return new FiltroGeralCLI
            {
                Paginacao = new DadosFiltroPaginacao { NumPagina = (uint)Math.Max(filtroNET.NumPagina, 0), QtdItens = (uint)Math.Max(filtroNET.QtdItens, 0) },
                Produto = Posicao(filtroNET.Produto),
                Classificacao = Conta(filtroNET.Classificacao),
                Gerencial = Conta(filtroNET.Gerencial),
                ListaServico = Posicoes(filtroNET.ListaServico),
                ListaRequisitante = filtroNET.ListaRequisitante ?? new List<uint>(),
                ListaDepartamento = filtroNET.ListaDepartamento ?? new List<uint>(),
                ListaComprador = filtroNET.ListaComprador ?? new List<uint>(),
                NroSolicitacao = filtroNET.NroSolicitacao,
                MostrarSituacao = filtroNET.MostrarSituacao
            };
        }

        private static List<DadosItemCLI> Itens(DadosCLI solicitacao)
        {
            return solicitacao.ListaItem ?? new List<DadosItemCLI>();
        }

        /// <summary>
        /// Flattens the apportionments of every item; a null ListaRateio adds nothing.
        /// </summary>
        private static IEnumerable<DadosItemRateioCLI> Rateios(DadosCLI solicitacao)
        {
            return Itens(solicitacao).SelectMany(i => i.ListaRateio ?? new List<DadosItemRateioCLI>());
        }
    }
}
