using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  /// <summary>
  /// Code and name lookup row.
  /// </summary>
  public class DadosConsultaDocumentoMTConteudo
  {
    public int ID { get; set; }
    public string Codigo { get; set; }
    public string Nome { get; set; }
  }

  public class DadosConsultaDocumentosMT : DadosConsulta
  {
    public List<DadosConsultaDocumentoMTConteudo> Conteudo { get; set; }
  }

  /// <summary>
  /// A kind of value of the MT documents, offered by the GED.
  /// </summary>
  public class DadosTipoValorMT
  {
    public int ID { get; set; }
    public string Codigo { get; set; }
    public string Nome { get; set; }
  }
}
