/*
 * Paged result in which each dated group splits contracts into two lists. The count for each list
 * sits at the top level, beside the page state.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosContrato
  {
    public uint Id { get; set; }
    public string Codigo { get; set; }

    /// <summary>
    /// Label do componente do card reajustar renovar
    /// </summary>
    public string Label { get; set; }
    public string Indice { get; set; }
    public uint TipoIndice { get; set; }
    public string UltimaAtualizacao { get; set; }
  }

  public class DadosCardReajustarRenovar
  {
    public string Data { get; set; }
    public List<DadosContrato> Reajustar { get; set; }
    public List<DadosContrato> Renovar { get; set; }
  }

  public class DadosListaCardReajustarRenovar : CardBaseNET
  {
    public DadosConsultaPaginacao Paginacao { get; set; }
    public List<DadosCardReajustarRenovar> Dados { get; set; }
    /// <summary>
    /// These counts are stored apart from the lists, and nothing here keeps them equal to the
    /// lists' lengths.
    /// </summary>
    public uint QuantidadeReajustar { get; set; }
    public uint QuantidadeRenovar { get; set; }
  }
}
