/*
 * List of per-situation rows wrapped in the card base type. Each row has a description, a
 * situation number, a count and a colour code.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosCardSituacaoContratos
  {
    public uint Id { get; set; }
    public string Descricao { get; set; }
    public uint Situacao { get; set; }
    public uint Quantidade { get; set; }

    /// <summary>
    /// Cor do componente do card situacao contratos
    /// </summary>
    public uint Cor { get; set; }
  }

  public class DadosListaCardSituacaoContratos : CardBaseNET
  {
    public List<DadosCardSituacaoContratos> Dados { get; set; }
  }
}
