using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosConsultaNaturezasConteudo
  {
    public int ID { get; set; }
    public string Codigo { get; set; }
    public string Descricao { get; set; }
    /// <summary>
    /// A service situation rather than an operation nature.
    /// </summary>
    public bool SituacaoServico { get; set; }
    /// <summary>
    /// Mask of the EModulosFiltroNaturezaOperacao modules the row serves.
    /// </summary>
    public int Modulos { get; set; }
  }

  /// <summary>
  /// Conteudo is null until assigned.
  /// </summary>
  public class DadosConsultaNaturezas : DadosConsulta
  {
    public List<DadosConsultaNaturezasConteudo> Conteudo { get; set; }
  }
}
