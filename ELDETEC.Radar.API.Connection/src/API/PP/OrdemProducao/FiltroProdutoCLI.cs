/*
 * Product and three grid-item pointers of a production-order filter; TemDados is true when any of
 * the four is positive, so a PonteiroItemGrade2 of 5 alone gives true.
 */
using System;
using System.Runtime.InteropServices;

namespace API.PP.OrdemProducao
{
    public class FiltroProdutoCLI
    {
        public Int64 PonteiroProduto;
        public Int64 PonteiroItemGrade1;
        public Int64 PonteiroItemGrade2;
        public Int64 PonteiroItemGrade3;

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean TemDados()
        {
            if(PonteiroProduto <= 0 &&
                PonteiroItemGrade1 <= 0 &&
                PonteiroItemGrade2 <= 0 &&
                PonteiroItemGrade3 <= 0)
            {
                return false;
            }

            return true;
        }
    }
}
