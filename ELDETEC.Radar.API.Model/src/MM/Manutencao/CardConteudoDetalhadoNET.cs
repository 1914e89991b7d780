using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.MM.Manutencao
{
	/// <summary>
	/// Armazena as informações que retornaram da WKBinary na consulta detalhada
	/// do card de Manutenção do Radar
	/// </summary>
	public class CardConteudoDetalhadoNET
	{				
		/// <summary>
		/// Both lists stay null until filled, so an empty result and a missing result differ.
		/// </summary>
		public List<CardConteudoDetalhadoPeriodoNET> Periodos { get; set; }
		public List<CardConteudoDetalhadoRecursoNET> Recursos { get; set; }

	}
}
