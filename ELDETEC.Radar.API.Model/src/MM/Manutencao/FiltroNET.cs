/*
 * Filter for the maintenance card: a period defaulting to the current year, id lists for resource
 * types, resources, disciplines and technicians, and custom start and end dates as strings.
 */
using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.MM.Manutencao
{
	public class FiltroNET
	{
		public TypePeriodo Periodo { get; set; } = TypePeriodo.eAnoAtual;
		public List<uint> ListaTipoRecurso { get; set; } = new List<uint>();
		public List<uint> ListaRecurso { get; set; } = new List<uint>();
		public List<uint> ListaDisciplina { get; set; } = new List<uint>();
		public List<uint> ListaTecnico { get; set; } = new List<uint>();
		public String DataPersonalizadoInicial { get; set; }
		public String DataPersonalizadoFinal { get; set; }
	}
}
