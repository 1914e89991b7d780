/*
 * Filter of the detailed progress card; TemDados is false only when the grouping id, the product
 * or service pointer, the three grid items and the type byte are all zero, so an IdAgrupamento of
 * 3 alone gives true.
 */
using System;
using System.Runtime.InteropServices;

namespace API.PP.ProgressoProducao
{
    public class FiltroDetalhadoCLI
    {
       
        public UInt32 IdAgrupamento;           
        public UInt32 PonteiroProdutoServico;
        public UInt32 PonteiroItemGrade1;
        public UInt32 PonteiroItemGrade2;
        public UInt32 PonteiroItemGrade3;
        public byte TipoProdutoServico;
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean TemDados()
        {
            return !(PonteiroProdutoServico == 0 &&
                PonteiroItemGrade1 == 0 &&
                PonteiroItemGrade2 == 0 &&
                PonteiroItemGrade3 == 0 &&
                TipoProdutoServico == 0 &&
                IdAgrupamento == 0);            
        }

    }
}
