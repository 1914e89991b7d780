using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  /// <summary>
  /// Conteudo is null until assigned.
  /// </summary>
  public class DadosConsultaCategorias : DadosConsulta
  {
    public List<DadosConsultaCategoriasConteudo> Conteudo { get; set; }
  }
}
