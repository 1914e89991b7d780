/*
 * Filter for the records-due card, holding the periods to take into account.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.GD.RegistrosAVencer
{
	public class FiltroNET
	{
		public List<uint> periodosConsiderar { get; set; }
	}
}
