namespace ELDETEC.Radar.API.Model
{
  /// <summary>
  /// Informações de requisição de busca (num página, qtd itens) e filtro string com "where"
  /// </summary>
  public class DadosConsultaFiltro
  {
    /// <summary>
    /// A request that omits QtdItens gets 15 items per page.
    /// </summary>
    protected const int DEFAULT_QTDE_ITENS = 15;
    /// <summary>
    /// Pages start at 1, so an omitted NumPagina returns the first page.
    /// </summary>
    protected const int DEFAULT_NUM_PAGINA = 1;

    /// <summary>
    /// Retorna o cabecalho dentro do corpo de busca
    /// </summary>
    public bool IncluirCabecalho { get; set; }

    /// <summary>
    /// Filtro obrigatório para selecionar dados dentro do banco de dados
    /// </summary>
    public string Filtro { get; set; }

    /// <summary>
    /// Número de página atual
    /// </summary>
    public int NumPagina { get; set; } = DEFAULT_NUM_PAGINA;

    /// <summary>
    /// Quantidade de itens que deve retornar na página
    /// </summary>
    public int QtdItens { get; set; } = DEFAULT_QTDE_ITENS;
  }
}
