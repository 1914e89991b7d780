/*
 * Paged lookup result of id, code and description rows, plus a filter that adds TipoCard to
 * DadosConsultaFiltro.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosConsultaCompradoresConteudo
  {
    public int ID { get; set; }
    public string Codigo { get; set; }
    public string Descricao { get; set; }
  }

  public class DadosConsultaCompradores : DadosConsulta
  {
    public List<DadosConsultaCompradoresConteudo> Conteudo { get; set; }
  }

  /// <summary>
  /// Inherits the defaults NumPagina 1 and QtdItens 15.
  /// </summary>
  public class DadosConsultaFiltroCompradores : DadosConsultaFiltro
  {
    public int TipoCard { get; set; }
  }
}
