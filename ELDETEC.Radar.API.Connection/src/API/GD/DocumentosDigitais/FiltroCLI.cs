/*
 * Filter for a document list. TemDados returns false only when Situacao and OpcaoPeriodo are zero,
 * both dates and BuscaRapida are null or empty, and FiltroSituacao is 0 or 255.
 */
using System;

namespace API.GD.DocumentosDigitais
{
    public class FiltroCLI
    {
        public WKLMineracaoDados.Paginacao.DadosFiltroPaginacao Paginacao;

        public string DataPeriodoInicial;
        public string DataPeriodoFinal;
        public uint Situacao;
        public byte OpcaoPeriodo;
        public uint FiltroSituacao;

        public string BuscaRapida;
        /// <summary>
        /// Paginacao is not tested, so paging alone never counts as data, and FiltroSituacao 255 is
        /// treated like 0.
        /// </summary>
        public Boolean TemDados()
        {
            //Campos que iram atualizar o card
            if (Situacao == 0 && OpcaoPeriodo == 0 && string.IsNullOrEmpty(DataPeriodoInicial) && string.IsNullOrEmpty(DataPeriodoFinal) && 
                string.IsNullOrEmpty(BuscaRapida) && (FiltroSituacao == 0 || FiltroSituacao == 255))
            {
                return false;
            }

            return true;
        }
    }
}
