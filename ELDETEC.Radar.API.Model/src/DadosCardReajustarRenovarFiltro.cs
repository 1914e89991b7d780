/*
 * Paging and period filter with a Reajustar flag. The paging fields start at 0 unless they are
 * set.
 */
namespace ELDETEC.Radar.API.Model
{
  public class DadosCardReajustarRenovarFiltro
  {
    public int NumPagina { get; set; }
    public int QtdItens { get; set; }
    public uint Periodo { get; set; }
    public string PeriodoInicial { get; set; }
    public string PeriodoFinal { get; set; }
    public bool Reajustar { get; set; }
  }
}
