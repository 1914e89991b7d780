/*
 * Paged lookup result whose rows give an id, a name and a type held as text. Paging is created by
 * the base constructor.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosConsultaConsiderarVencimentosConteudo
  {
    public int ID { get; set; }
    public string Nome { get; set; }
    public string Tipo { get; set; }
  }

  public class DadosConsultaConsiderarVencimentos : DadosConsulta
  {
    public List<DadosConsultaConsiderarVencimentosConteudo> Conteudo { get; set; }
  }
}
