using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  /// <summary>
  /// Conteudo is null until assigned.
  /// </summary>
  public class DadosConsultaDocumentos : DadosConsulta
  {
    public List<DadosConsultaDocumentoConteudo> Conteudo { get; set; }
  }
}
