using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  /// <summary>
  /// Conteudo is null until assigned.
  /// </summary>
  public class DadosConsultaProcessos : DadosConsulta
  {
    public List<DadosConsultaProcessosConteudo> Conteudo { get; set; }
  }
}
