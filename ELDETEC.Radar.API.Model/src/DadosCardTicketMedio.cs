/*
 * Result that holds a value and a target, both as text, inside the card base type.
 */
namespace ELDETEC.Radar.API.Model
{
  public class DadosTicketMedio
  {
    public string Valor { get; set; }
    public string Meta { get; set; }
  }

  public class DadosCardTicketMedio : CardBaseNET
  {
    public DadosTicketMedio Dados { get; set; }
  }
}
