/*
 * Card holding simplified content entries without pagination; TemDados reports whether any exist.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace API.GD.RegistrosAVencer
{
public class CardSimplificadoCLI : WKLMineracaoDados.CardBaseCLI
{
  public System.Collections.Generic.List<CardConteudoSimplificadoCLI> listaDados;
  [return: MarshalAs(UnmanagedType.U1)]
  public bool TemDados()
  {
    List<CardConteudoSimplificadoCLI> lista = listaDados;
    // A null list counts as empty, so this returns false instead of throwing.
    return lista != null && lista.Count > 0;
  }
}
}
