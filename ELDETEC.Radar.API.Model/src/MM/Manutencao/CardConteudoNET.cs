namespace ELDETEC.Radar.API.Model.MM.Manutencao
{
	/// <summary>
	/// Armazena as informações que retornaram da WKBinary na consulta simplificada
	/// e detalhada do card de Manutenção do Radar
	/// </summary>
	public class CardConteudoNET
	{
		/// <summary>
		/// Either part may stay null when only one kind of query was run.
		/// </summary>
		public CardConteudoSimplificadoNET DadosSimplificado { get;set; }
		public CardConteudoDetalhadoNET DadosDetalhado { get; set; }
	}
}
