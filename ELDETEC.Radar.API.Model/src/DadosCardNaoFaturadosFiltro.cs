/*
 * Paging and period filter. Unlike DadosConsultaFiltro, NumPagina and QtdItens have no defaults
 * and start at 0 rather than 1 and 15.
 */
namespace ELDETEC.Radar.API.Model
{
  public class DadosCardNaoFaturadosFiltro
  {
    public int NumPagina { get; set; }
    public int QtdItens { get; set; }
    public uint Periodo { get; set; }
    public string PeriodoInicial { get; set; }
    public string PeriodoFinal { get; set; }
  }
}
