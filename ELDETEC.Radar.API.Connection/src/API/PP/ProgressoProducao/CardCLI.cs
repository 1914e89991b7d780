/*
 * Production-progress card: a list of content rows and a flag; TemDados is true when the list
 * exists and holds a row, whatever ProdutosSemTempoPadrao is.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WKLMineracaoDados;

namespace API.PP.ProgressoProducao
{
    public class CardCLI: CardBaseCLI
    {        
        public List<CardConteudoCLI> ListaConteudo;
        public Boolean ProdutosSemTempoPadrao;

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean TemDados()
        {
            return ListaConteudo != null && ListaConteudo.Count > 0;
        }
    }
}
