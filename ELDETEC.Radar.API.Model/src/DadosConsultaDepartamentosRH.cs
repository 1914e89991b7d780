/*
 * Paged lookup result with the same fields as the plain department rows, plus a classification, an
 * inactive flag and the since-date.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosConsultaDepartamentosRHConteudo
  {
    public int ID { get; set; }
    public string Codigo { get; set; }
    public string Classificacao { get; set; }
    public string Descricao { get; set; }
    public bool Inativo { get; set; }
    /// <summary>
    /// The since-date is text, not a date type.
    /// </summary>
    public string AtivoInativoDesde { get; set; }
  }

  public class DadosConsultaDepartamentosRH : DadosConsulta
  {
    public List<DadosConsultaDepartamentosRHConteudo> Conteudo { get; set; }
  }
}
