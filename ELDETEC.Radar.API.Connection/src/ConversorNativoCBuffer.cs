/*
 * Declares opaque value types for blocks of unmanaged data whose byte size is fixed but whose
 * contents have no managed fields. Each struct holds one private long and takes its true size from
 * StructLayout Size, so the runtime reserves, copies and passes exactly that many bytes while C#
 * code cannot reach anything inside. The long sets 8-byte alignment, and every Size in the file is
 * a multiple of 8, so arrays of these types keep each element aligned. NativeCppClass marks every
 * type as unmanaged in metadata, and UnsafeValueType appears on only seven of them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// 1400 bytes, or 175 eight-byte words. UnsafeValueType tells the runtime that the type holds an
/// array that may overflow, so a copy of it on the stack gets buffer-overrun checks.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1400)]
[NativeCppClass]
[UnsafeValueType]
internal struct CWKAcessoComercialBuffer
{
  /// <summary>
  /// With Sequential layout this long gives the struct 8-byte alignment, and Size pads the type
  /// from these 8 bytes out to the declared total, so sizeof reports 1400, not 8.
  /// </summary>
  private long alinhamento;
}
/// <summary>
/// At 21520 bytes (2690 longs) this is by far the largest type here; a local or by-value argument
/// of it moves all 21520 bytes, so passing its address is much cheaper.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 21520)]
[UnsafeValueType]
[NativeCppClass]
internal struct CWKAcessoContabilBuffer
{
  /// <summary>
  /// This long is the struct's only member, so default or zero initialization clears all 21520
  /// bytes, not just these 8.
  /// </summary>
  private long alinhamento;
}
[StructLayout(LayoutKind.Sequential, Size = 2120)]
[UnsafeValueType]
[NativeCppClass]
internal struct CWKAcessoGerenciadorBuffer
{
  private long alinhamento;
}
/// <summary>
/// 328 bytes (41 longs); it carries UnsafeValueType like the three access buffers above it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 328)]
[UnsafeValueType]
[NativeCppClass]
internal struct CWKArqMarcaFilaInMemory
{
  private long alinhamento;
}
/// <summary>
/// From here on most types carry only NativeCppClass, so no overrun check is requested for them;
/// the exceptions are three Simplificado records.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 56)]
[NativeCppClass]
internal struct CWKDadosCR_CardAcompanhamentoContas
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 96)]
internal struct CWKDadosCR_CardCM_Cotacao
{
  private long alinhamento;
}
/// <summary>
/// The filter record (264 bytes) and the parametrization record (312 bytes) are several times
/// larger than the 96-byte record above. Size is the only place these counts live, so each must
/// equal the byte size the unmanaged side expects.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 264)]
internal struct CWKDadosCR_CardCM_CotacaoFiltro
{
  private long alinhamento;
}
[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CWKDadosCR_CardCM_CotacaoParametrizacao
{
  private long alinhamento;
}
/// <summary>
/// 80 bytes with UnsafeValueType, the same size and attributes as the simplified purchase-request
/// record below.
/// </summary>
[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct CWKDadosCR_CardCM_CotacaoSimplificado
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 72)]
internal struct CWKDadosCR_CardCM_SolicitacaoCompra
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 240)]
internal struct CWKDadosCR_CardCM_SolicitacaoCompraFiltro
{
  private long alinhamento;
}
[StructLayout(LayoutKind.Sequential, Size = 312)]
[NativeCppClass]
internal struct CWKDadosCR_CardCM_SolicitacaoCompraParametrizacao
{
  private long alinhamento;
}
[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct CWKDadosCR_CardCM_SolicitacaoCompraSimplificado
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct CWKDadosCR_CardContaSaldoAtipico
{
  private long alinhamento;
}
/// <summary>
/// 24 bytes, or three longs, is the smallest Size in the file; four types share it.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct CWKDadosCR_CardDF_ContaClassificacaoGerencial
{
  private long alinhamento;
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct CWKDadosCR_CardDF_ProdutoServicoFiltro
{
  private long alinhamento;
}
[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
internal struct CWKDadosCR_CardFormulaAnaliseEconomico
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct CWKDadosCR_CardFormulaAnaliseEconomicoComparado
{
  private long alinhamento;
}
[StructLayout(LayoutKind.Sequential, Size = 80)]
[NativeCppClass]
internal struct CWKDadosCR_CardFormulaAnaliseEconomicoDetalhado
{
  private long alinhamento;
}
[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
internal struct CWKDadosCR_CardGD_Armazenamento
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct CWKDadosCR_CardGD_ArmazenamentoSimplificado
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct CWKDadosCR_CardGD_DocumentoDigital
{
  private long alinhamento;
}
/// <summary>
/// 96 bytes with UnsafeValueType, larger than the 80-byte full record above, so the Simplificado
/// name does not imply a smaller block.
/// </summary>
[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 96)]
internal struct CWKDadosCR_CardGD_DocumentoDigitalSimplificado
{
  private long alinhamento;
}
[StructLayout(LayoutKind.Sequential, Size = 72)]
[NativeCppClass]
internal struct CWKDadosCR_CardGD_FiltroDocumentoDigital
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct CWKDadosCR_CardGD_FiltroRegistrosAVencer
{
  private long alinhamento;
}
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct CWKDadosCR_CardGD_RegistrosAVencer
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct CWKDadosCR_CardSaldoBanco
{
  private long alinhamento;
}
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct CWKDadosCR_CardSaldoContaDRE
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct CWKDadosCR_CardSaldoContaDREComparado
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct CWKDadosCR_CardSaldoContaDREDetalhadoGrafico
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct CWKDadosCR_CardSaldoContaDREDetalhadoGraficoFiltro
{
  private long alinhamento;
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct CWKDadosCR_CardSaldoContaDREDetalhadoValorGrafico
{
  private long alinhamento;
}
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct CWKDadosCR_CardSaldoContaDREEmpresaMultiEmpresa
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct CWKDadosCR_CardSaldoContaDREMultiEmpresa
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 120)]
internal struct CWKDadosCR_CobrancaLoteBancoBrasil
{
  private long alinhamento;
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct CWKDadosCR_ConsultaCobrancaAcoesPermitidasItau
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 104)]
internal struct CWKDadosCR_ConsultaCobrancaBaixaItau
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 128)]
internal struct CWKDadosCR_ConsultaCobrancaBeneficiarioItau
{
  private long alinhamento;
}
/// <summary>
/// 984 bytes (123 longs), one of three types in this file sized between 800 and 1200 bytes; the
/// other two are the 848-byte and 1176-byte records below.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 984)]
[NativeCppClass]
internal struct CWKDadosCR_ConsultaCobrancaBoletoItau
{
  private long alinhamento;
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct CWKDadosCR_ConsultaCobrancaCampoItau
{
  private long alinhamento;
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct CWKDadosCR_ConsultaCobrancaDescontoDetalhadoItau
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 88)]
internal struct CWKDadosCR_ConsultaCobrancaDescontoItau
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 848)]
internal struct CWKDadosCR_ConsultaCobrancaDetalhadaBancoBrasil
{
  private long alinhamento;
}
/// <summary>
/// 1176 bytes (147 longs), the largest type in the file after the three access buffers.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1176)]
internal struct CWKDadosCR_ConsultaCobrancaDetalhadoItau
{
  private long alinhamento;
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct CWKDadosCR_ConsultaCobrancaDetalheItau
{
  private long alinhamento;
}
[StructLayout(LayoutKind.Sequential, Size = 56)]
[NativeCppClass]
internal struct CWKDadosCR_ConsultaCobrancaEnderecoItau
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 88)]
internal struct CWKDadosCR_ConsultaCobrancaHistoricoItau
{
  private long alinhamento;
}
[StructLayout(LayoutKind.Sequential, Size = 152)]
[NativeCppClass]
internal struct CWKDadosCR_ConsultaCobrancaIndividuaisBoletoItau
{
  private long alinhamento;
}
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct CWKDadosCR_ConsultaCobrancaInstrucaoItau
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 120)]
internal struct CWKDadosCR_ConsultaCobrancaItau
{
  private long alinhamento;
}
[StructLayout(LayoutKind.Sequential, Size = 56)]
[NativeCppClass]
internal struct CWKDadosCR_ConsultaCobrancaJurosItau
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct CWKDadosCR_ConsultaCobrancaLinkItau
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct CWKDadosCR_ConsultaCobrancaLoteBancoBrasil
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct CWKDadosCR_ConsultaCobrancaMensagemItau
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct CWKDadosCR_ConsultaCobrancaMultaItau
{
  private long alinhamento;
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct CWKDadosCR_ConsultaCobrancaNegativacaoItau
{
  private long alinhamento;
}
[StructLayout(LayoutKind.Sequential, Size = 184)]
[NativeCppClass]
internal struct CWKDadosCR_ConsultaCobrancaPagadorItau
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 136)]
internal struct CWKDadosCR_ConsultaCobrancaPagamentoItau
{
  private long alinhamento;
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct CWKDadosCR_ConsultaCobrancaPaginacaoItau
{
  private long alinhamento;
}
/// <summary>
/// 72 bytes, or nine longs. As with every type here, code can get its size through sizeof or
/// Marshal.SizeOf but has no field to read.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 72)]
[NativeCppClass]
internal struct CWKDadosCR_ConsultaCobrancaPessoaItau
{
  private long alinhamento;
}
