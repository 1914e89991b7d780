/*
 * One row of the production-progress card: ids, code and description, its programmed, processed,
 * loss and percentage figures held as text, and the product rows under it.
 */
using System;
using System.Collections.Generic;

namespace API.PP.ProgressoProducao
{
    public class CardConteudoCLI
    {
        public UInt32 Id;
        public UInt32 IdAgrupamento;
        public String Codigo;
        public String Descricao;
        public String Programado;
        public String Processado;
        public String Perdas;
         
        public String PercentualProcessadoSemPerdas;
        public String PercentualPerdas;        
        public List<CardConteudoProdutoCLI> Produtos;
    }
}
