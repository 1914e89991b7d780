using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  /// <summary>
  /// Conteudo is null until assigned.
  /// </summary>
  public class DadosConsultaFiliais : DadosConsulta
  {
    public List<DadosConsultaFiliaisConteudo> Conteudo { get; set; }
  }
}
