namespace ELDETEC.Radar.API.Model
{
  /// <summary>
  /// Carries only the opportunity type.
  /// </summary>
  public class DadosAnalyticsOportunidadeVenda
  {
    /// <summary>
    /// Tipo do evento de funcionalidade que esta ocorrendo
    /// </summary>
    public ETipoOportunidadeVenda TipoOportunidadeVenda { get; set; }
  }

}
