/*
 * Paged lookup result of id, code and name rows, with paging created by the DadosConsulta
 * constructor.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosConsultaLocalArquivamentoConteudo
  {
    public int ID { get; set; }
    public string Codigo { get; set; }
    public string Nome { get; set; }
  }

  public class DadosConsultaLocalArquivamento : DadosConsulta
  {
    public List<DadosConsultaLocalArquivamentoConteudo> Conteudo { get; set; }
  }
}
