using System;

namespace ELDETEC.Radar.API.Model
{
  /// <summary>
  /// WorkspaceUltimoAcesso is an unsigned 64-bit value, so it is never negative.
  /// </summary>
  public class DadosAlerta
  {
    /// <summary>
    /// Tipo do evento de funcionalidade que esta ocorrendo
    /// </summary>
    public ETipoAlerta TipoAlerta { get; set; }

    /// <summary>
    /// Nome do componente/Item que esta gerando o alerta
    /// </summary>
    public string NomeItem { get; set; }

    /// <summary>
    /// Nome do usuario que criou o componente/Item que esta gerando o alerta
    /// </summary>
    public string NomeUsuarioCriador { get; set; }

    /// <summary>
    /// Acao que esta sendo realizada pelo componente/Item que esta gerando o alerta
    /// </summary>
    public string Acao { get; set; }

    /// <summary>
    /// Enderecamento de workspace do ultimo acesso no componente que esta gerando o alerta
    /// </summary>
    public UInt64 WorkspaceUltimoAcesso { get; set; }

  }

}
