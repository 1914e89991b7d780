using System;

namespace ELDETEC.Radar.API.Model.MM.Manutencao
{
	/// <summary>
	/// Armazena as informações que retornaram da WKBinary na consulta detalhada
	/// do card de Manutenção do Radar
	/// </summary>
	public class CardConteudoDetalhadoPeriodoNET
	{				
		/// <summary>
		/// One month's totals; MesAno is a full DateTime, so day and time parts travel with it.
		/// </summary>
		public DateTime MesAno { get; set; }
		public long TotalPreventiva { get; set; }
		public long TotalCorretiva { get; set; }
	}
}
