/*
 * Shapes for custom cards: a named group holding full card records, a slimmer record that carries
 * content in place of sizes and permissions, and a filter by name and read kind.
 */
using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosGrupoCardPersonalizado
  {
    public string Nome { get; set; }
    public ETipoCardFrontEnd Tipo { get; set; }
    public List<DadosCardPersonalizado> Cards { get; set; }
  }

  public class DadosCardPersonalizado
  {
    public uint Id { get; set; }
    public uint IdWorkspace { get; set; }
    public string Nome { get; set; }
    public string Descricao { get; set; }
    public string Link { get; set; }
    public ETipoLink TipoConteudoExterno { get; set; }
    public float Altura { get; set; }
    public float Largura { get; set; }
    public float AlturaMinima { get; set; }
    public float AlturaMaxima { get; set; }
    public float LarguraMinima { get; set; }
    public float LarguraMaxima { get; set; }
    public uint TipoCard { get; set; }
    public bool Obrigatorio { get; set; }
    public bool EhSensivel { get; set; }
    public bool Excluido { get; set; }
    public ETipoCardBloqueio TipoBloqueio { get; set; }
    public List<DadosCardPermissao> Permissoes { get; set; }
    /// <summary>
    /// A SortedSet keeps user ids unique and in ascending order, so adding the same id twice leaves
    /// a single entry. The set is null until it is assigned.
    /// </summary>
    public SortedSet<UInt64> UsuariosAcesso { get; set; }
  }


  /// <summary>
  /// Slim form of the card: it carries Conteudo where the full record has Link, and it drops the
  /// sizes, permissions, description and flags.
  /// </summary>
  public class DadosSimplificadoCardPersonalizado
  {
    public uint Id { get; set; }
    public uint IdWorkspace { get; set; }
    public ETipoLink TipoConteudoExterno { get; set; }
    public string Nome { get; set; }
    public string Conteudo { get; set; }
    public SortedSet<UInt64> UsuariosAcesso { get; set; }
    public ETipoCardBloqueio TipoBloqueio { get; set; }
  }

  public class DadosCardPersonalizadoFiltro
  {
    /// <summary>
    /// The values run from 0 to 3. A filter built without setting TipoLeitura reads as
    /// eTipoInvalido, because an enum field starts at 0.
    /// </summary>
    public enum ETipoLeitura
    {
      eTipoInvalido = 0,
      eTipoPrivado,
      eTipoCompartilhado,
      eTipoTudo
    }

    public string Nome { get; set; }
    public ETipoLeitura TipoLeitura { get; set; }
  }

}
