/*
 * Filter of the production-order card; TemDados reports whether it differs from the neutral choice
 * and hands the product part to FiltroProdutoCLI.TemDados.
 */
using System;
using System.Runtime.InteropServices;

namespace API.PP.OrdemProducao
{
    public class FiltroCLI
    {
        public ETipoData TipoData;
        public String PeriodoInicial;
        public String PeriodoFinal;
        public FiltroProdutoCLI Produto;        
        public Boolean DesconsiderarSubordinado;
        public ETipoAtendimento TipoAtendimento;
        public ETipoItemProduto TipoItemProduto;
        public ESituacaoOrdemProducao Situacao;

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean TemDados()
        {
            // Neutral is the delivery-date type with every other enum undefined or select-all; any
            // other choice returns true without looking further.
            if(TipoData == ETipoData.DTipoDataEntrega &&
                TipoAtendimento == ETipoAtendimento.DTipoAtendimentoIndefinido && 
                TipoItemProduto == ETipoItemProduto.DTipoItemProdutoIndefinido && 
                Situacao == ESituacaoOrdemProducao.DTSOPSelecionarTodos)
            {
                // With neutral enums and no period text, only a product with some pointer above
                // zero makes it true; DesconsiderarSubordinado never affects the answer.
                if(String.IsNullOrEmpty(this.PeriodoInicial) && 
                    String.IsNullOrEmpty(this.PeriodoFinal))
                {
                    FiltroProdutoCLI _f = this.Produto;
                    if(_f != null && _f.TemDados())
                    {                        
                        return true;
                    }

                    return false;                    
                }

                return true;
            }            

            return true;
        }        
    }
}
