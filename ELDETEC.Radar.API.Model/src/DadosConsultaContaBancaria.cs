/*
 * Paged lookup result of rows with name, code, trade name, classification and branch. Filial is
 * text here, unlike the integer IdFilial in the cost-centre rows.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosConsultaContasBancariasConteudo
  {
    public int ID { get; set; }
    public string Nome { get; set; }
    public string Codigo { get; set; }
    public string Fantasia { get; set; }
    public string Classificacao { get; set; }
    public string Filial { get; set; }
  }

  public class DadosConsultaContasBancarias : DadosConsulta
  {
    public List<DadosConsultaContasBancariasConteudo> Conteudo { get; set; }
  }
}
