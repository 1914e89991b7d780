/*
 * Paged lookup result of id, code and description rows; paging comes from the DadosConsulta
 * constructor.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosConsultaDepartamentosConteudo
  {
    public int ID { get; set; }
    public string Codigo { get; set; }
    public string Descricao { get; set; }
  }

  public class DadosConsultaDepartamentos : DadosConsulta
  {
    public List<DadosConsultaDepartamentosConteudo> Conteudo { get; set; }
  }
}
