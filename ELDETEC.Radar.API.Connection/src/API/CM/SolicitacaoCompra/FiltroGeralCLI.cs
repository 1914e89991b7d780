/*
 * Filter fields for a request query, plus TemDados. TemDados returns false only when the four
 * lists are null or empty, Produto has no data, both accounts are null or at PonteiroConta zero,
 * and NroSolicitacao is null or empty. Each field is copied into a local before it is tested.
 */
using System;
using System.Collections.Generic;
using WKLMineracaoDados;

namespace API.CM.SolicitacaoCompra
{
    public class FiltroGeralCLI
    {
        public WKLMineracaoDados.Paginacao.DadosFiltroPaginacao Paginacao;
        public DadosPosicaoProdutoServico Produto;
        public DadosConta Classificacao;
        public DadosConta Gerencial;
        public List<DadosPosicaoProdutoServico> ListaServico;
        public List<uint> ListaRequisitante;
        public List<uint> ListaDepartamento;
        public List<uint> ListaComprador;
        public string NroSolicitacao;
        /// <summary>
        /// TemDados ignores MostrarSituacao and Paginacao, so setting only those still yields
        /// false.
        /// </summary>
        public bool MostrarSituacao;
        public Boolean TemDados()
        {
            List<DadosPosicaoProdutoServico> listaServicoItem = ListaServico;
            List<uint> listaRequisitanteItem = ListaRequisitante;
            List<uint> listaDepartamentoItem = ListaDepartamento;
            List<uint> listaCompradorItem = ListaComprador;
            DadosPosicaoProdutoServico produtoItem = Produto;
            DadosConta classificacaoItem = Classificacao;
            DadosConta gerencialItem = Gerencial;

            // Example: a ListaComprador holding one id makes its clause false, the whole condition
            // fails, and the method returns true.
            if ((listaRequisitanteItem == null || listaRequisitanteItem.Count <= 0) &&
               (listaDepartamentoItem == null || listaDepartamentoItem.Count <= 0) &&
               (listaCompradorItem == null || listaCompradorItem.Count <= 0) &&
               (listaServicoItem == null || listaServicoItem.Count <= 0) &&
               (produtoItem == null || produtoItem.TemDados() == false) &&
               (classificacaoItem == null || classificacaoItem.PonteiroConta == 0) &&
               (gerencialItem == null || gerencialItem.PonteiroConta == 0) &&
            String.IsNullOrEmpty(NroSolicitacao))
            {
                return false;
            }

            return true;
        }
    }
}
