/*
 * Holds a maintenance card's result: CardSimplificadoCLI wraps a CardConteudoCLI, which pairs
 * preventive and corrective totals with a detailed part. The detailed part lists totals by MesAno
 * period, both overall and per named resource, and each resource carries its own period list.
 * TemDados decides from the detailed part only.
 */
using System;
using System.Collections.Generic;
using WKLMineracaoDados;
using System.Runtime.InteropServices;

namespace API.MM.Manutencao
{
    public class CardConteudoSimplificadoCLI
    {
        public Int64 TotalPreventiva;
        public Int64 TotalCorretiva;
    }

    public class CardConteudoDetalhadoPeriodoCLI
    {
        public DateTime MesAno;
        public Int64 TotalPreventiva;
        public Int64 TotalCorretiva;
    }
    public class CardConteudoDetalhadoRecursoCLI
    {
        public String Nome;
        public List<CardConteudoDetalhadoPeriodoCLI> Periodos;       
    }

    public class CardConteudoDetalhadoCLI
    {        
        public List<CardConteudoDetalhadoPeriodoCLI> Periodos;
        public List<CardConteudoDetalhadoRecursoCLI> Recursos;    
    }

    public class CardConteudoCLI
    {
        public CardConteudoSimplificadoCLI DadosSimplificado;
        public CardConteudoDetalhadoCLI DadosDetalhado;     
    }

    public class CardSimplificadoCLI: CardBaseCLI
    {
        public CardConteudoCLI Dados;

        /// <summary>
        /// U1 marshals the Boolean return as a single byte for an unmanaged caller.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean TemDados()
        {
            if(Dados == null)
            {
                return false;
            }

            CardConteudoDetalhadoCLI dados = Dados.DadosDetalhado;

            // Both lists must exist and hold a row: three periods with no resources gives false,
            // and non-zero totals in DadosSimplificado never make it true.
            if(dados != null && 
                dados.Periodos != null && 
                dados.Recursos != null &&                                              
                dados.Periodos.Count > 0 &&
                dados.Recursos.Count > 0)
            {
                return (true);
            }

            return false;
        }
    }
}
