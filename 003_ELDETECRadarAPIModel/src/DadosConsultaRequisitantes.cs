using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  /// <summary>
  /// Conteudo is null until assigned.
  /// </summary>
  public class DadosConsultaRequisitantes : DadosConsulta
  {
    public List<DadosConsultaRequisitantesConteudo> Conteudo { get; set; }
  }
}
