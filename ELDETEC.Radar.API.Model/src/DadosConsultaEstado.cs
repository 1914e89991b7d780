/*
 * Paged lookup result whose rows hold only an id and a UF string.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosConsultaEstadoConteudo
  {
    public int ID { get; set; }
    public string UF { get; set; }
  }
  public class DadosConsultaEstados : DadosConsulta
  {
    public List<DadosConsultaEstadoConteudo> Conteudo { get; set; }
  }
}
