using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  /// <summary>
  /// Conteudo is null until assigned.
  /// </summary>
  public class DadosConsultaFuncionario : DadosConsulta
  {
    public List<DadosConsultaFuncionarioConteudo> Conteudo { get; set; }
  }
}
