namespace ELDETEC.Radar.API.Model.GD.Armazenamento
{
	/// <summary>
	/// Armazena as informações que retornaram da WKBinary na consulta simplifacada
	/// do card de Armazenamento do Radar
	/// </summary>
	public class CardSimplificadoNET : CardBaseNET
	{
		/// <summary>
		/// dados stays null until the query result is assigned.
		/// </summary>
		public CardConteudoSimplificadoNET dados { get; set; }
	}
}
