/*
 * Filter for an order query. TemDados computes one flag per criterion and returns true if any flag
 * is set. Lists count only when non-null and non-empty; Produto and Indicadores count only when
 * present and their own TemDados returns true.
 */
using System;
using System.Collections.Generic;
using API.CM.IndicadorCompra;
using WKLMineracaoDados;

namespace API.CM.OrdemCompra
{
    public class FiltroGeralCLI
    {
        public DadosPosicaoProdutoServico Produto;
        public FiltroIndicadoresCLI Indicadores;
        public List<DadosPosicaoProdutoServico> ListaServico;
        public List<uint> ListaFornecedor;
        public List<uint> ListaTransportadora;
        public List<uint> ListaComprador;

        public Boolean TemDados()
        {
            Boolean ehFiltroFornecedorAtivo = ListaFornecedor != null && ListaFornecedor.Count > 0;
            Boolean ehFiltroTransportadoraAtivo = ListaTransportadora != null && ListaTransportadora.Count > 0;
            Boolean ehFiltroCompradorAtivo = ListaComprador != null && ListaComprador.Count > 0;
            Boolean ehFiltroServicoAtivo = ListaServico != null && ListaServico.Count > 0;
            Boolean ehFiltroProdutoAtivo = Produto != null && Produto.TemDados() == true;
            // An Indicadores object with all three selectors at 1 reports no data, so such a
            // filter on its own makes the whole method return false.
            Boolean ehFiltroIndicadorAtivo = Indicadores != null && Indicadores.TemDados() == true;

            if (!ehFiltroFornecedorAtivo && !ehFiltroTransportadoraAtivo && !ehFiltroCompradorAtivo && !ehFiltroServicoAtivo && !ehFiltroProdutoAtivo && !ehFiltroIndicadorAtivo)
            {
                return false;
            }

            return true;
        }
    }
}
