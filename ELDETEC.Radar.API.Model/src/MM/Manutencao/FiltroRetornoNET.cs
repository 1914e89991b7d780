/*
 * Extends the maintenance filter with code strings for resource types, resources, disciplines and
 * technicians, beside the numeric id lists of FiltroNET; every list starts empty.
 */
using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.MM.Manutencao
{
	public class FiltroRetornoNET : FiltroNET
	{
		public List<String> ListaCodigoTipoRecurso { get; set; } = new List<String>();
		public List<String> ListaCodigoRecurso { get; set; } = new List<String>();
		public List<String> ListaCodigoDisciplina { get; set; } = new List<String>();
		public List<String> ListaCodigoTecnico { get; set; } = new List<String>();
	}
}
