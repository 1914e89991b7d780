using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.GD.Armazenamento
{
	/// <summary>
	/// Armazena as informações que retornaram da WKBinary na consulta simplifacada
	/// do card de Armazenamento do Radar
	/// </summary>
	public class CardConteudoSimplificadoNET
	{
		/// <summary>
		/// Storage summary; sizes come as formatted strings and only the percentage is numeric.
		/// </summary>
		public string status { get; set; }
		public bool statusWarning { get; set; }
		public string espacoTotal { get; set; }
		public string espacoTotalDisponivel { get; set; }
		public string espacoTotalUtilizado { get; set; }
		public float espacoTotalUtilizadoPorcentagem { get; set; }
		public List<CardConteudoTipoDocSimplificadoNET> itens { get; set; }
	}
}
