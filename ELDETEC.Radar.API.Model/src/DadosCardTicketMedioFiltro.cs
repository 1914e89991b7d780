/*
 * Period filter that also carries Meta as text, the same type as the result's Meta.
 */
namespace ELDETEC.Radar.API.Model
{
  public class DadosCardTicketMedioFiltro
  {
    public uint Periodo { get; set; }
    public string PeriodoInicial { get; set; }
    public string PeriodoFinal { get; set; }
    public string Meta { get; set; }
  }
}
