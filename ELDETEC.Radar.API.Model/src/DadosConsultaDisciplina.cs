/*
 * Paged lookup result of id, code and name rows; paging comes from the DadosConsulta constructor.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosConsultaDisciplinaConteudo
  {
    public int ID { get; set; }
    public string Codigo { get; set; }
    public string Nome { get; set; }
  }

  public class DadosConsultaDisciplina : DadosConsulta
  {
    public List<DadosConsultaDisciplinaConteudo> Conteudo { get; set; }
  }
}
