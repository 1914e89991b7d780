/*
 * One product line under a progress row: ids of the product and its three grid items, with its
 * figures held as text.
 */
using System;

namespace API.PP.ProgressoProducao
{
    public class CardConteudoProdutoCLI
    {
        public UInt32 Id;
        public String Codigo;
        public String Nome;
        public UInt32 IdProduto;
        public UInt32 IdGrade1;
        public UInt32 IdGrade2;
        public UInt32 IdGrade3;
        public String Processado;
        public String Programado;
    }
}
