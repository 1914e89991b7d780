/*
 * Paged lookup result of id, code and description rows, with paging created by the DadosConsulta
 * base constructor.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosConsultaFluxosAcompanhamentoPedidoConteudo
  {
    public int ID { get; set; }
    public string Codigo { get; set; }
    public string Descricao { get; set; }
  }

  public class DadosConsultaFluxosAcompanhamentoPedido : DadosConsulta
  {
    public List<DadosConsultaFluxosAcompanhamentoPedidoConteudo> Conteudo { get; set; }
  }
}
