/*
 * Filter whose only field is the pagination data for a query.
 */
using System.Dynamic;
using System.Runtime.CompilerServices;
using WKLMineracaoDados;
using WKLMineracaoDados.Paginacao;
namespace WKLMineracaoDados.ContasSaldoAtipico
{
public class Filtro
{
  public WKLMineracaoDados.Paginacao.DadosFiltroPaginacao Paginacao;
}
}
