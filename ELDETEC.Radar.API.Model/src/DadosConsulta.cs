/*
 * Base for paged lookup results. Its constructor creates Paginacao, so a new object never starts
 * with it null, while Cabecalho stays null until it is set.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
  public class DadosConsulta
  {
    public DadosConsulta()
    {
      Paginacao = new DadosConsultaPaginacao();
    }

    public List<DadosConfiguracaoColuna> Cabecalho { get; set; }
    public DadosConsultaPaginacao Paginacao { get; set; }
  }

  public class DadosConsultaPaginacao
  {
    public int PaginaAtual { get; set; }
    public int TotalItens { get; set; }
    public int TotalPaginas { get; set; }
    public bool TemProxima { get; set; }
  }
}
