/*
 * List of rows inside the card base type. Each row repeats a ValorMax beside its Valor, and both
 * are text.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosCardTopClientesServicos
  {
    public uint Id { get; set; }
    public string Descricao { get; set; }
    public string Valor { get; set; }
    public string ValorMax { get; set; }
  }

  public class DadosListaCardTopClientesServicos : CardBaseNET
  {
    public List<DadosCardTopClientesServicos> Dados { get; set; }
  }
}
