namespace ELDETEC.Radar.API.Model.MM.Manutencao
{
	/// <summary>
	/// Armazena as informações que retornaram da WKBinary na consulta simplifacada
	/// do card de Manutenção do Radar
	/// </summary>
	public class CardSimplificadoNET : CardBaseNET
    {
        /// <summary>
        /// Dados stays null until the query result is assigned.
        /// </summary>
        public CardConteudoNET Dados { get; set; }
	}

}
