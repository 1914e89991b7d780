/*
 * Period filter in which Situacoes is a single unsigned value, not a list.
 */
namespace ELDETEC.Radar.API.Model
{
  public class DadosCardSituacaoContratosFiltro
  {
    public uint Periodo { get; set; }
    public string PeriodoInicial { get; set; }
    public string PeriodoFinal { get; set; }
    public uint Situacoes { get; set; }
  }
}
