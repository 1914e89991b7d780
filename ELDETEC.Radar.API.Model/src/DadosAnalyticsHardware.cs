using System;

namespace ELDETEC.Radar.API.Model
{
  /// <summary>
  /// Disk sizes are signed 64-bit, so values beyond the 2 GB limit of int still fit. Nothing here
  /// keeps TamanhoDisponivelDisco at or below TamanhoTotalDisco.
  /// </summary>
  public class DadosAnalyticsHardware
  {
    /// <summary>
    /// Mac address da maquina
    /// </summary>
    public string MacAddress { get; set; }

    /// <summary>
    /// Total do tamanho do HD da maquina que fez o login
    /// </summary>
    public Int64 TamanhoTotalDisco { get; set; }

    /// <summary>
    /// Tamanho do disco disponivel para uso quando o login eh feito
    /// </summary>
    public Int64 TamanhoDisponivelDisco { get; set; }

    /// <summary>
    /// Versao do Windows Major - Ex 7 >> 7.6
    /// </summary>
    public uint VersaoWindowsMajor { get; set; }

    /// <summary>
    /// Versao do Windows Minor - Ex 6 >> 7.6
    /// </summary>
    public uint VersaoWindowsMinor { get; set; }

    /// <summary>
    /// Building do Windows - Ex 7601
    /// </summary>
    public uint VersaoWindowsBuild { get; set; }

    /// <summary>
    /// Tipo do storage da maquina
    /// 0 - Unknown
    /// 1 - Sem tirar nenhum disco
    /// 2 - HD
    /// 3 - SSD
    /// </summary>
    public uint TipoDisco { get; set; }

    /// <summary>
    /// Resolucao do monitor por pontos - Eixo X altura
    /// </summary>
    public uint ResolucaoMonitorX { get; set; }

    /// <summary>
    /// Resolucao do monitor por pontos - Eixo Y Largura
    /// </summary>
    public uint ResolucaoMonitorY { get; set; }

    /// <summary>
    /// Sistema operacional eh derivado das familias de servidores do Windows
    /// </summary>
    public bool WindowsServer { get; set; }

    /// <summary>
    /// Indica se o sistema operacional ativo eh um server
    /// </summary>
    public bool Servidor { get; set; }
  }

}
