/*
 * Filter input for this card. Periodo and TipoAnalise are unsigned and the range bounds are
 * strings. Usuarios stays null unless the caller supplies it.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosCardContratosNovosCanceladosFiltro
  {
    public uint Periodo { get; set; }
    public uint TipoAnalise { get; set; }
    public string UF { get; set; }
    public string PeriodoInicial { get; set; }
    public string PeriodoFinal { get; set; }
    public uint CodigoUsuario { get; set; }
    public List<uint> Usuarios { get; set; }
  }
}
