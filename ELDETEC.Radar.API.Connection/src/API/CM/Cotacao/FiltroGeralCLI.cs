/*
 * Holds the filter choices for a query and reports through TemDados whether any of them is set.
 * TemDados copies each field into a local, then returns false only when every list is null or
 * empty, Produto is null or has no data, both DadosConta fields are null or have PonteiroConta
 * zero, and both number strings are null or empty. Paginacao plays no part in that test.
 */
using System;
using System.Collections.Generic;

namespace API.CM.Cotacao
{
    public class FiltroGeralCLI
    {
        public WKLMineracaoDados.Paginacao.DadosFiltroPaginacao Paginacao;
        public WKLMineracaoDados.DadosPosicaoProdutoServico Produto;
        public WKLMineracaoDados.DadosConta Classificacao;
        public WKLMineracaoDados.DadosConta Gerencial;
        public List<WKLMineracaoDados.DadosPosicaoProdutoServico> ListaServico;
        public List<uint> ListaRequisitante;
        public List<uint> ListaDepartamento;
        public List<uint> ListaComprador;
        public List<uint> ListaSituacao;
        public string NroSolicitacao;
        public string NroCotacao;

        /// <summary>
        /// Example: a filter with only NroCotacao set to "5" returns true, while one with empty
        /// lists and a Classificacao whose PonteiroConta is 0 returns false.
        /// </summary>
        public Boolean TemDados()
        {
            List<WKLMineracaoDados.DadosPosicaoProdutoServico> listaServicoItem = ListaServico;
            List<uint> listaRequisitanteItem = ListaRequisitante;
            List<uint> listaDepartamentoItem = ListaDepartamento;
            List<uint> listaCompradorItem = ListaComprador;
            List<uint> listaSituacaoItem = ListaSituacao;
            WKLMineracaoDados.DadosPosicaoProdutoServico produtoItem = Produto;
            WKLMineracaoDados.DadosConta classificacaoItem = Classificacao;
            WKLMineracaoDados.DadosConta gerencialItem = Gerencial;

            // Null and empty lists count the same, so callers may leave unused lists unset.
            if ((listaRequisitanteItem == null || listaRequisitanteItem.Count <= 0) &&
               (listaDepartamentoItem == null || listaDepartamentoItem.Count <= 0) &&
               (listaCompradorItem == null || listaCompradorItem.Count <= 0) &&
               (listaServicoItem == null || listaServicoItem.Count <= 0) &&
               (listaSituacaoItem == null || listaSituacaoItem.Count <= 0) &&
               (produtoItem == null || produtoItem.TemDados() == false) &&
               (classificacaoItem == null || classificacaoItem.PonteiroConta == 0) &&
               (gerencialItem == null || gerencialItem.PonteiroConta == 0) &&
            String.IsNullOrEmpty(NroSolicitacao) &&
            String.IsNullOrEmpty(NroCotacao))
            {
                return false;
            }

            return true;
        }
    }
}
