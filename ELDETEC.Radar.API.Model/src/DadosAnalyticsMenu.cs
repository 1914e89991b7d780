namespace ELDETEC.Radar.API.Model
{
  /// <summary>
  /// MenuID and AccessLock are independent; any combination can be sent.
  /// </summary>
  public class DadosAnalyticsMenu
  {
    /// <summary>
    /// ID do menu que esta sendo acessado pelo usuario
    /// </summary>
    public uint MenuID { get; set; }

    /// <summary>
    /// Tipo do acesso realizado pelo usurio no menu
    /// </summary>
    public TypeLock AccessLock { get; set; }
  }
}
