namespace ELDETEC.Radar.API.Model.MM.Manutencao
{
	/// <summary>
	/// Armazena as informações que retornaram da WKBinary na consulta simplifacada
	/// do card de Manutenção do Radar
	/// </summary>
	public class CardConteudoSimplificadoNET
	{
		/// <summary>
		/// Long totals of preventive and corrective maintenance for the simplified card.
		/// </summary>
		public long TotalPreventiva { get; set; }
		public long TotalCorretiva { get; set; }
	}
}
