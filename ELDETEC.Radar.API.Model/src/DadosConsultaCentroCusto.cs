/*
 * Paged lookup result whose rows carry code, name, classification, branch id, characteristic,
 * registration type and number, and an inactive flag. Paging is created by the DadosConsulta
 * constructor.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosConsultaCentroCustoConteudo
  {
    public int ID { get; set; }
    public string Codigo { get; set; }
    public TipoCaracteristica Caracteristica { get; set; }
    public int IdFilial { get; set; }
    public string Classificacao { get; set; }
    public string Nome { get; set; }
    public TipoInscricao TipoInscricao { get; set; }
    public string Inscricao { get; set; }
    public bool Inativo { get; set; }
  }

  public class DadosConsultaCentroCusto : DadosConsulta
  {
    public List<DadosConsultaCentroCustoConteudo> Conteudo { get; set; }
  }
}
