using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  /// <summary>
  /// Conteudo is null until assigned.
  /// </summary>
  public class DadosConsultaDepartamentos : DadosConsulta
  {
    public List<DadosConsultaDepartamentosConteudo> Conteudo { get; set; }
  }
}
