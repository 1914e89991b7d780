using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosConsultaCategoriasConteudo
  {
    public int ID { get; set; }
    public string Codigo { get; set; }
    public string Descricao { get; set; }
    /// <summary>
    /// The table the row belongs to: the category number (1 to 3) or the extra-information pointer.
    /// </summary>
    public uint Tabela { get; set; }
  }

  /// <summary>
  /// Conteudo is null until assigned.
  /// </summary>
  public class DadosConsultaCategorias : DadosConsulta
  {
    public List<DadosConsultaCategoriasConteudo> Conteudo { get; set; }
  }
}
