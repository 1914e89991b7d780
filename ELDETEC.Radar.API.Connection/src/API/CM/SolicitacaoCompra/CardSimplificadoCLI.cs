/*
 * Card holding simplified content entries and pagination data; TemDados reports whether any
 * entries exist, returned as a one-byte bool for unmanaged callers.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using WKLMineracaoDados;
using WKLMineracaoDados.Paginacao;
namespace API.CM.SolicitacaoCompra
{
public class CardSimplificadoCLI : WKLMineracaoDados.CardBaseCLI
{
  public System.Collections.Generic.List<CardConteudoSimplificadoCLI> ListaConteudo;
  public WKLMineracaoDados.Paginacao.DadosPaginacao Paginacao;
  [return: MarshalAs(UnmanagedType.U1)]
  public bool TemDados()
  {
    List<CardConteudoSimplificadoCLI> lista = ListaConteudo;
    // A null list counts as empty, so this returns false instead of throwing.
    return lista != null && lista.Count > 0;
  }
}
}
