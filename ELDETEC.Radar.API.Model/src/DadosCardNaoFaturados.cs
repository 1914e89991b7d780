/*
 * Paged result: DadosListaCardNaoFaturados holds dated groups of items, its own page state and a
 * separate list of codes.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosCardNaoFaturadosItem
  {
    public uint Id { get; set; }
    public string Codigo { get; set; }

    /// <summary>
    /// Label do componente do card nao faturados
    /// </summary>
    public string Label { get; set; }
    public string CodigoCliente { get; set; }
  }

  public class DadosCardNaoFaturados
  {
    /// <summary>
    /// The date is text, not a date type.
    /// </summary>
    public string Data { get; set; }

    public List<DadosCardNaoFaturadosItem> Itens { get; set; }
  }

  public class DadosListaCardNaoFaturados : CardBaseNET
  {
    public DadosConsultaPaginacao Paginacao { get; set; }
    public List<DadosCardNaoFaturados> Dados { get; set; }
    /// <summary>
    /// Codes are kept apart from the groups, and nothing here ties them to the Itens entries.
    /// </summary>
    public List<string> Codigos { get; set; }
  }
}
