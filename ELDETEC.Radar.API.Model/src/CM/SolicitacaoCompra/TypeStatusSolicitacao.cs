/*
 * Request statuses numbered 1 to 10, from SolicitacaoPendente to ParcialmenteAtendida; Invalido,
 * 0, is the value of an unset field.
 */
namespace ELDETEC.Radar.API.Model.CM.SolicitacaoCompra
{
    public enum TypeStatusSolicitacao
    {
        Invalido = 0,
        SolicitacaoPendente = 1,
        CotacaoNaoIniciada = 2,
        CotacaoAndamento = 3,
        Cotada = 4,
        OrdemCompraEdicao = 5,
        AguardandoLiberacaoOrcamentaria = 6,
        AguardandoAprovacao = 7,
        AguardandoEnvioOrdemFornecedor = 8,
        OrdemCompraEnviadaFornecedor = 9,
        ParcialmenteAtendida = 10
    }
}
