// Enums of the native layers that the record types and Dominio classes name.
public enum TipoMineracao { }
/// <summary>
/// This enum is internal, so only this assembly sees it; its implicit values, eNenhum 0 and
/// eIAWKHelp 1, match the numbers of the public EWKRadarPreviewFeature, so a numeric cast between
/// the two keeps the member.
/// </summary>
internal enum EWKRadarPreviewFeatureAPI { eNenhum, eIAWKHelp }

namespace WKLMineracaoDados { public enum ETipoGrafico { } }
namespace API.MM.Manutencao { public enum ETipoPeriodo { DTPInvalido, DTPMesAtual, DTPMesAnterior, DTPTrimestreAtual, DTPTrimestreAnterior, DTPAnoAtual, DTPAnoAnterior, DTPPeriodoPersonalizado } }
namespace API.PP.OrdemProducao
{
    /// <summary>
    /// This enum and the three after it each declare one member, which takes the value 0 and so
    /// equals the default of an unset field.
    /// </summary>
    public enum ETipoData { DTipoDataEntrega }
    public enum ETipoAtendimento { DTipoAtendimentoIndefinido }
    public enum ETipoItemProduto { DTipoItemProdutoIndefinido }
    public enum ESituacaoOrdemProducao { DTSOPSelecionarTodos }
}
namespace API.PP.ProgressoProducao
{
    /// <summary>
    /// No members are declared, so a field of this type can hold only the default 0 or a cast
    /// number.
    /// </summary>
    public enum ETipoQualidade { }
    /// <summary>
    /// Implicit values run 0 to 3, so the same names carry other numbers than in
    /// API.MM.Manutencao.ETipoPeriodo, where DTPMesAtual is 1, not 2.
    /// </summary>
    public enum ETipoPeriodo { DTPInvalido, DTPSemanaAtual, DTPMesAtual, DTPPeriodoPersonalizado }
    public enum ETipoVisao { DTVInvalido, DTVSecaoProducao, DTVProcessos }
    /// <summary>
    /// Values 1, 2 and 4 are single bits and DTIATodos is 0xff (255), whose low eight bits include
    /// all three; 1 | 4 = 5 would hold Complemento and Pedido, a number with no named member.
    /// </summary>
    public enum ETipoItemAtendimento { DTIAInvalido = 0, DTIAComplemento = 1, DTIANecessidade = 2, DTIAPedido = 4, DTIATodos = 0xff }
}
namespace ELDETEC.Radar.API.Connection
{
    // SREPRE::ETipoConta, the current account type of the accounting layer.
    public enum TipoCta { xTpNulo, xTpAtivoCirculante, xTpAtivoPermanente, xTpCustos, xTpDespesas, xTpPassivoPatrimonioLiquido, xTpPassivoCirculante, xTpPassivoExigivelLongoPrazo, xTpRealizavelLongoPrazo, xTpReceitas, xTpReceitasDespesasFinanceiras, xTpResultadoAposImposto }

    // Reads of the custom-card service (typelib WKSCardPersonalizado).
    public enum _WKSCardPersonalizado_TipoLeitura { CardPersonalizado_TipoLeitura_DISPONIVEIS, CardPersonalizado_TipoLeitura_CONFIGURADOS }
}
