using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.MM.Manutencao
{
	/// <summary>
	/// Armazena as informações que retornaram da WKBinary na consulta detalhada
	/// do card de Manutenção do Radar
	/// </summary>
	public class CardConteudoDetalhadoRecursoNET
	{				
		/// <summary>
		/// Periodos is not created here and stays null until assigned.
		/// </summary>
		public String Nome { get; set; }
		public List<CardConteudoDetalhadoPeriodoNET> Periodos { get; set; }
	}
}
