/*
 * Serves the quotations card. BuscaCotacoes turns the screen filter into the stored FiltroGeralCLI
 * with FiltroCLI and saves it. It then reads the mined Cotacoes records, keeps those that pass
 * every filter test, sorts and pages them, and maps each to a card row with names looked up from
 * the cadastre tables. BuscaFiltro reads the saved FiltroGeralCLI back, turns it into the screen's
 * form and adds the codes of the items chosen. Itens and Rateios turn missing lists into empty
 * ones, so the filter tests can run over any record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using API.CM.Cotacao;
using API.FT;
using ELDETEC.Radar.API.Model;
using ELDETEC.Radar.API.Model.CM.Cotacao;
using WKLMineracaoDados.Cotacao;
using WKLMineracaoDados.Paginacao;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Quotations card: the mined purchase quotations of table Cotacoes (WKLMineracaoDados.Cotacao
    /// records).
    /// </summary>
    public class DominioCotacoes : DominioComprasBase
    {
        public DominioCotacoes(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }

        /// <summary>
        /// Saves the filter; one page of the quotations in it (in the situations chosen, all when
        /// none), the nearest deadline for proposals first, with the suppliers that answered out of
        /// those invited.
        /// </summary>
        public HttpStatusCode BuscaCotacoes(ref FiltroNET filtroNET, ref CardSimplificadoNET cardSimplificado)
        {
            // Saved before reading, so BuscaFiltro returns this request next time even when no
            // quotation matches it.
            FiltroGeralCLI filtro = FiltroCLI(filtroNET);
            GravaFiltro(filtro);

            // Built once per call from the cadastres; NoFiltro receives them with each position to
            // test products, services and accounts.
            Dictionary<uint, string> produtos = Nomes<RegistroProduto>("Produtos", p => p.ID, p => p.Classificacao);
            Dictionary<uint, string> servicos = Nomes<RegistroServico>("Servicos", s => s.ID, s => s.Classificacao);
            Dictionary<uint, string> classes = Nomes<RegistroConta>("Contas", c => c.ID, c => c.Classificacao);
            // The trimmed numbers are later compared with the key's text exactly; a blank or null
            // number applies no test.
            string solicitacao = filtro.NroSolicitacao?.Trim(), numero = filtro.NroCotacao?.Trim();
            // The classification and managerial tests take the values of every item apportionment
            // plus the quotation's own. The product test needs a non-service item that matches it,
            // and the service test needs a service item that matches any entry of ListaServico.
            // The result is sorted by proposal deadline, then by quotation key.
            List<DadosCLI> cotacoes = Le<DadosCLI>("Cotacoes").Where(c =>
                NaLista(filtro.ListaSituacao, c.Situacao)
                && (string.IsNullOrEmpty(solicitacao) || c.ChaveSolicitacao.ToString() == solicitacao)
                && (string.IsNullOrEmpty(numero) || c.ChaveCotacao.ToString() == numero)
                && NaLista(filtro.ListaRequisitante, c.PonteiroRequisitante) && NaLista(filtro.ListaDepartamento, c.PonteiroDepartamento)
                && NaLista(filtro.ListaComprador, c.PonteiroComprador)
                && NoFiltro(filtro.Classificacao, Rateios(c).Select(r => r.PonteiroClassificacao).Append(c.PonteiroClassificacao), classes)
                && NoFiltro(filtro.Gerencial, Rateios(c).SelectMany(r => r.ListaPonteiroGerencial ?? new List<uint>()).Append(c.PonteiroGerencial), classes)
                && (!filtro.Produto.TemDados() || Itens(c).Any(i => i.EhServico == 0 && NoFiltro(filtro.Produto, i.PosicaoProduto, produtos)))
                && (filtro.ListaServico.Count == 0 || Itens(c).Any(i => i.EhServico != 0 && filtro.ListaServico.Any(f => NoFiltro(f, i.PosicaoProduto, servicos)))))
                .OrderBy(c => c.DataLimite).ThenBy(c => c.ChaveCotacao).ToList();

            // Name lookups used only for the page rows; a pointer missing from them is resolved by
            // Nome.
            Dictionary<uint, string> requisitantes = Nomes<DadosConsultaRequisitantesConteudo>("Requisitantes", r => r.ID, r => r.Descricao);
            Dictionary<uint, string> departamentos = Nomes<DadosConsultaDepartamentosConteudo>("Departamentos", d => d.ID, d => d.Descricao);
            Dictionary<uint, string> contas = Nomes<RegistroConta>("Contas", c => c.ID, c => c.Nome);
            // Paging takes the screen's raw page values, not the clamped ones stored in the
            // filter.
            cardSimplificado.Paginacao = Pagina(cotacoes, filtroNET.NumPagina, filtroNET.QtdItens, out List<DadosCLI> pagina);
            // Id is the row's position in the whole sorted list plus 1, so numbering continues
            // across pages. DiasAVencer turns negative once DataLimite has passed.
            cardSimplificado.Dados = pagina.Select(c => new CardConteudoSimplificadoNET
            {
                Id = (uint)cotacoes.IndexOf(c) + 1,
                CotacaoNro = c.ChaveCotacao.ToString(),
                SolicitacaoNro = c.ChaveSolicitacao.ToString(),
                DataCotacao = FormataData(Data(c.DataCotacao)),
                DataNecessidade = FormataData(Data(c.DataNecessidade)),
                DataLimite = FormataData(Data(c.DataLimite)),
                DiasAVencer = (Data(c.DataLimite) - DateTime.Today).Days.ToString(),
                Departamento = Nome(departamentos, c.PonteiroDepartamento),
                Requisitante = Nome(requisitantes, c.PonteiroRequisitante),
                Classificacao = Nome(contas, c.PonteiroClassificacao),
                RespostasDadas = c.RespostasDadas,
                RespostasTotais = c.RespostasTotais,
                StatusCotacao = (TypeStatusCotacao)c.Situacao
            }).ToList();
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// The filter last used on the card (the default one when none), with the codes chosen.
        /// </summary>
        public HttpStatusCode BuscaFiltro(ref FiltroRetornoNET retFiltroNET)
        {
            // Without a saved filter, the one FiltroCLI builds from an empty FiltroNET is used, so
            // every field below has a value.
            FiltroGeralCLI filtro = LeFiltro<FiltroGeralCLI>() ?? FiltroCLI(new FiltroNET());
            retFiltroNET.NroSolicitacao = filtro.NroSolicitacao;
            retFiltroNET.NroCotacao = filtro.NroCotacao;
            retFiltroNET.Produto = Produto(filtro.Produto);
            retFiltroNET.Classificacao = Conta(filtro.Classificacao);
            retFiltroNET.Gerencial = Conta(filtro.Gerencial);
            retFiltroNET.ListaServico = Servicos(filtro.ListaServico);
            retFiltroNET.ListaRequisitante = filtro.ListaRequisitante ?? new List<uint>();
            retFiltroNET.ListaDepartamento = filtro.ListaDepartamento ?? new List<uint>();
            retFiltroNET.ListaComprador = filtro.ListaComprador ?? new List<uint>();
            retFiltroNET.ListaSituacao = (filtro.ListaSituacao ?? new List<uint>()).Select(s => (TypeStatusCotacao)s).ToList();
            // Page 1 of 10 rows when the stored filter has no pagination.
            retFiltroNET.NumPagina = (int)(filtro.Paginacao?.NumPagina ?? 1);
            retFiltroNET.QtdItens = (int)(filtro.Paginacao?.QtdItens ?? 10);
            retFiltroNET.CodigoProduto = CodigoProduto(filtro.Produto);
            retFiltroNET.CodigoClassificacao = CodigoConta(filtro.Classificacao);
            retFiltroNET.CodigoGerencial = CodigoConta(filtro.Gerencial);
            // The service codes follow the pointers of the services rebuilt just above, so both
            // lists stay in step.
            retFiltroNET.CodigosServicos = Codigos<RegistroServico>("Servicos", retFiltroNET.ListaServico.Select(s => s.Ponteiro).ToList(), s => s.ID, s => s.Codigo);
            retFiltroNET.CodigosRequisitantes = Codigos<DadosConsultaRequisitantesConteudo>("Requisitantes", retFiltroNET.ListaRequisitante, r => r.ID, r => r.Codigo);
            retFiltroNET.CodigosDepartamentos = Codigos<DadosConsultaDepartamentosConteudo>("Departamentos", retFiltroNET.ListaDepartamento, d => d.ID, d => d.Codigo);
            retFiltroNET.CodigosCompradores = Codigos<DadosConsultaCompradoresConteudo>("Compradores", retFiltroNET.ListaComprador, c => c.ID, c => c.Codigo);
            return HttpStatusCode.OK;
        }

        private static FiltroGeralCLI FiltroCLI(FiltroNET filtroNET)
        {
            // Negative page numbers and sizes are stored as 0, and null lists become empty ones,
            // so later NaLista and Count calls need no null checks.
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
                ListaSituacao = (filtroNET.ListaSituacao ?? new List<TypeStatusCotacao>()).Select(s => (uint)s).ToList(),
                NroSolicitacao = filtroNET.NroSolicitacao,
                NroCotacao = filtroNET.NroCotacao
            };
        }

        private static List<DadosItemCLI> Itens(DadosCLI cotacao)
        {
            // A quotation without items yields an empty list, so Any over it is simply false.
            return cotacao.ListaItem ?? new List<DadosItemCLI>();
        }

        private static IEnumerable<DadosItemRateioCLI> Rateios(DadosCLI cotacao)
        {
            // Flattens the apportionments of every item; items without a list add nothing.
            return Itens(cotacao).SelectMany(i => i.ListaRateio ?? new List<DadosItemRateioCLI>());
        }
    }
}
