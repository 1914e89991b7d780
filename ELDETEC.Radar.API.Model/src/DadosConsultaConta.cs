/*
 * Paged lookup result whose rows carry identity, tax and location fields, all held as text except
 * the integer id.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosConsultaContasConteudo
  {
    public int ID { get; set; }
    public string Codigo { get; set; }
    public string Nome { get; set; }
    public string Fantasia { get; set; }
    public string Classificacao { get; set; }
    public string CnpjCpf { get; set; }
    public string UF { get; set; }
    public string Municipio { get; set; }
    public string InscricaoEstadual { get; set; }
    public string InscricaoEstadualProdutor { get; set; }
    /// <summary>
    /// Held as text rather than as a bool.
    /// </summary>
    public string SimplesNacional { get; set; }
    public string Telefone1 { get; set; }
    public string Tipo { get; set; }
  }

  public class DadosConsultaContas : DadosConsulta
  {
    public List<DadosConsultaContasConteudo> Conteudo { get; set; }
  }
}
