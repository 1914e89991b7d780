namespace ELDETEC.Radar.API.Model
{
  /// <summary>
  /// Informações de dados do card de Saldo Bancário
  /// </summary>
  public class DadosCardItemFiltroSaldoBanco
  {
    /// <summary>
    /// The constructor is the only one declared, so a parameterless constructor does not exist and
    /// serializers that need one cannot build this type.
    /// </summary>
    public DadosCardItemFiltroSaldoBanco(string desc, int val)
    {
      Descricao = desc;
      Valor = val;
    }

    /// <summary>
    /// Descricao do bancario
    /// </summary>
    public string Descricao { get; set; }

    /// <summary>
    /// Valor do bancario
    /// </summary>
    public int Valor { get; set; }
  }
}
