/*
 * Nested result shape: DadosListaCardNovosCancelados wraps a list of labelled groups in the card
 * base type. Each group carries a total, a badge and its own item list.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class NovosCanceladosItens
  {
    public uint ID { get; set; }
    /// <summary>
    /// Quantity and value are kept as text rather than numbers, so any sum or comparison needs
    /// parsing first.
    /// </summary>
    public string Quantidade { get; set; }
    public string Valor { get; set; }
    public string Periodo { get; set; }
  }

  public class DefinicaoNovosCancelados
  {

    public string Quantidade { get; set; }
    public string Color { get; set; }
  }

  public class DadosCardNovosCancelados
  {
    public uint ID { get; set; }
    public string Label { get; set; }
    public string ValorTotal { get; set; }
    public DefinicaoNovosCancelados Badge { get; set; }
    public List<NovosCanceladosItens> Itens { get; set; }
  }

  public class DadosListaCardNovosCancelados : CardBaseNET
  {
    public List<DadosCardNovosCancelados> Dados { get; set; }
  }


}
