/*
 * Summary of the production-order card: order counts by state, programmed and produced quantities
 * with a balance and a unit text, a demand count, and paging data that TemDados does not consult.
 */
using System;
using System.Runtime.InteropServices;
using WKLMineracaoDados;
using WKLMineracaoDados.Paginacao;

namespace API.PP.OrdemProducao
{
    public class CardConteudoSimplificadoCLI
    {
        public Int64 Planejadas; 
        public Int64 NaoIniciadas;
        public Int64 Iniciadas;
        public Int64 Concluidas;
        public Int64 Suspensas;
        public Int64 Interrompidas;
        public Int64 Atrasadas;        
        public String UnMedida;
        public decimal QtdProgramada;
        public decimal QtdProduzida;
        public decimal Saldo;
        public UInt32 DemandasProducao;
    }    

    public class CardSimplificadoCLI: CardBaseCLI
    {
        public CardConteudoSimplificadoCLI Dados;
        public DadosPaginacao Paginacao;             

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean TemDados()
        {
            if(Dados == null)
            {
                return false;
            }        
                        
            // With every figure zero or below, only UnMedida decides: all zeros with a non-empty
            // unit gives true, and all zeros with an empty unit gives false. A Saldo of 1 alone
            // skips this branch and gives true. DemandasProducao is unsigned, so its test means
            // zero.
            if(Dados.Planejadas <= 0 &&
                Dados.NaoIniciadas <= 0 &&
                Dados.Iniciadas <= 0 &&
                Dados.Concluidas <= 0 &&
                Dados.Suspensas <= 0 &&
                Dados.Interrompidas <= 0 &&
                Dados.Atrasadas <= 0 &&
                Dados.QtdProgramada <= 0 &&
                Dados.QtdProduzida <= 0 &&
                Dados.Saldo <= 0 &&
                Dados.DemandasProducao <= 0)
            {
                return (String.IsNullOrEmpty(Dados.UnMedida) ? false : true);
            }

            return true;
        }
    }   
}
