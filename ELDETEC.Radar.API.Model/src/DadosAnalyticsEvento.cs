namespace ELDETEC.Radar.API.Model
{
  /// <summary>
  /// Carries only the event type; no timestamp or user is part of this shape.
  /// </summary>
  public class DadosAnalyticsEvento
  {
    /// <summary>
    /// Tipo do evento de funcionalidade que esta ocorrendo
    /// </summary>
    public ETipoEvento TipoEvento { get; set; }
  }
}
