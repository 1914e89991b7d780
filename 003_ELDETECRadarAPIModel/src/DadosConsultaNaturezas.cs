using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  /// <summary>
  /// Conteudo is null until assigned.
  /// </summary>
  public class DadosConsultaNaturezas : DadosConsulta
  {
    public List<DadosConsultaNaturezasConteudo> Conteudo { get; set; }
  }
}
