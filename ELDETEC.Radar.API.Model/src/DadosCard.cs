using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  /// <summary>
  /// The lowercase id differs from the Id used in DadosCardPersonalizado, so serialized names may
  /// differ between the two. No check here keeps Altura within AlturaMinima and AlturaMaxima, or
  /// Largura within its bounds.
  /// </summary>
  public class DadosCard
  {
    public uint id { get; set; }
    public bool EhSensivel { get; set; }
    public string Nome { get; set; }
    public string Descricao { get; set; }
    public float Altura { get; set; }
    public float Largura { get; set; }
    public float AlturaMinima { get; set; }
    public float AlturaMaxima { get; set; }
    public float LarguraMinima { get; set; }
    public float LarguraMaxima { get; set; }
    public uint TipoCard { get; set; }
    public bool Obrigatorio { get; set; }
    public ETipoCardBloqueio TipoBloqueio { get; set; }
    public List<DadosCardPermissao> Permissoes { get; set; }
  }

  /// <summary>
  /// All fields default to 0 or false when omitted.
  /// </summary>
  public class DadosCardFiltro
  {
    /// <summary>
    /// ID do modulo para buscar os cards
    /// </summary>
    public uint Modulo { get; set; }

    /// <summary>
    /// Tipo do card como foi enviado pelo frontend
    /// </summary>
    public uint CardTipo { get; set; }

    /// <summary>
    /// Se ele deve somente trazer os cards padroes do sistema ou todos e adicionar campos default
    /// </summary>
    public bool SomentePadrao { get; set; }
  }

  /// <summary>
  /// Valor is a signed 64-bit permission value, scoped by Modulo.
  /// </summary>
  public class DadosCardPermissao
  {
    /// <summary>
    /// Valor da permissao
    /// </summary>
    public Int64 Valor { get; set; }

    /// <summary>
    /// ID do modulo que possui a permissao
    /// </summary>
    public uint Modulo { get; set; }
  }
}
