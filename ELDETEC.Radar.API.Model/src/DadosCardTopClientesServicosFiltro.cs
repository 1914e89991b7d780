using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  /// <summary>
  /// Clientes and CodigoClientes carry the same clients in two forms, and nothing here syncs them.
  /// </summary>
  public class DadosCardTopClientesServicosFiltro
  {
    public uint Periodo { get; set; }
    public string PeriodoInicial { get; set; }
    public string PeriodoFinal { get; set; }
    public uint TipoAnalise { get; set; }

    /// <summary>
    /// Propriedade usada dentro do backend
    /// </summary>
    public List<uint> Clientes { get; set; }

    /// <summary>
    /// Propriedade usada pelo frontend para fazer o request com lista separadas por virgula.
    /// </summary>
    public string CodigoClientes { get; set; }
  }
}
