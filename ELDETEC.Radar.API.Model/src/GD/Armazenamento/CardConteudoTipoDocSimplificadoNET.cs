using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.GD.Armazenamento
{
	/// <summary>
	/// Armazena as informações que retornaram da WKBinary na consulta
	/// de Tipo de Documento do card de Armazenamento
	/// do Radar
	/// </summary>
	public class CardConteudoTipoDocSimplificadoNET
	{
		/// <summary>
		/// Storage used by one document type; espacoUtilizado is preformatted text alongside float
		/// percentages.
		/// </summary>
		public UInt32 id { get; set; }
		public string label { get; set; }
		public string espacoUtilizado { get; set; }
		public float espacoUtilizadoPorcentagem { get; set; }
		public float espacoTotalPorcentagem { get; set; }
		public List<UInt32> tipoDocumento { get; set; }
		public TipoAberturaTela tipoAberturaTela { get; set; }
	}
}
