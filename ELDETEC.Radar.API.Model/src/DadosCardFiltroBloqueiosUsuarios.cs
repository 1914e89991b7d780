namespace ELDETEC.Radar.API.Model
{
  public class DadosCardFiltroBloqueiosUsuarios
  {
    /// <summary>
    /// The default window is 30 days when the caller does not set QtdDias.
    /// </summary>
    protected const int DEFAULT_QTD_DIAS = 30;

    /// <summary>
    /// The initializer runs before any setter, so a deserialized payload that omits QtdDias keeps
    /// 30.
    /// </summary>
    public uint QtdDias { get; set; } = DEFAULT_QTD_DIAS; // Qtd de dias para fazer a validacao
  }
}
