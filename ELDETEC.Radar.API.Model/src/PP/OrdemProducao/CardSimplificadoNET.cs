namespace ELDETEC.Radar.API.Model.PP.OrdemProducao
{
    // Armazena as informações que retornaram da WKBinary na consulta simplifacada
    // do card de OP do Radar
    public class CardSimplificadoNET : CardBaseNET
    {
        /// <summary>
        /// Dados and Paginacao stay null until the query result is assigned.
        /// </summary>
        public CardConteudoSimplificadoNET Dados { get; set; }
        public DadosConsultaPaginacao Paginacao { get; set; }
    }
}
