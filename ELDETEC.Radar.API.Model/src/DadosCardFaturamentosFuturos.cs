/*
 * Two result shapes, each wrapped in the card base type: a summary holding ValorMax and a list of
 * per-period entries, and a detailed list of dated entries.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosFaturamentos
  {
    public uint Periodo { get; set; }
    public uint Quantidade { get; set; }
    public string Valor { get; set; }
  }

  public class CardFaturamentosFuturos
  {
    /// <summary>
    /// ValorMax is stored once beside the entries, not per entry, and is text like each entry's
    /// Valor.
    /// </summary>
    public string ValorMax { get; set; }
    public List<DadosFaturamentos> Faturamentos { get; set; }
  }

  public class DadosCardFaturamentosFuturos : CardBaseNET
  {
    public CardFaturamentosFuturos Dados { get; set; }
  }

  /// <summary>
  /// Detailed row; Data holds its label as text rather than as a date type.
  /// </summary>
  public class DadosCardFaturamentosFuturos_Detalhado
  {
    public uint Id { get; set; }

    /// <summary>
    /// Label do componente do lista de faturamento
    /// </summary>
    public string Data { get; set; }

    public string Valor { get; set; }

    public uint Quantidade { get; set; }
  }

  public class DadosListaCardFaturamentosFuturos_Detalhado : CardBaseNET
  {
    public List<DadosCardFaturamentosFuturos_Detalhado> Dados { get; set; }
  }
}
