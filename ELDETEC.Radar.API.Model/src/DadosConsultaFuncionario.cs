/*
 * Paged lookup result of id, code and description rows; paging comes from the DadosConsulta
 * constructor.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosConsultaFuncionarioConteudo
  {
    public int ID { get; set; }
    public string Codigo { get; set; }
    public string Descricao { get; set; }
  }

  public class DadosConsultaFuncionario : DadosConsulta
  {
    public List<DadosConsultaFuncionarioConteudo> Conteudo { get; set; }
  }
}
