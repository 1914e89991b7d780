/*
 * Filter and paging request for the digital documents card, with a period, status filters and a
 * quick search text.
 */
namespace ELDETEC.Radar.API.Model.GD.DocumentosDigitais
{
    public class FiltroNET
    {
        protected const int DEFAULT_NUM_PAGINA = 1;
        protected const int DEFAULT_QTDE_ITENS = 10;
        public string periodoInicial { get; set; }
        public string periodoFinal { get; set; }        
        public FiltroOpcaoPeriodo periodo { get; set; }        
        public uint situacoesConsiderar { get; set; }
        public string buscaRapida { get; set; }
        /// <summary>
        /// Paging starts at page 1 with 10 items per page unless the caller sets other values.
        /// </summary>
        public int numPagina { get; set; } = DEFAULT_NUM_PAGINA;
        public int qtdItens { get; set; } = DEFAULT_QTDE_ITENS;
        public uint filtroSituacao { get; set; }
    }
}
