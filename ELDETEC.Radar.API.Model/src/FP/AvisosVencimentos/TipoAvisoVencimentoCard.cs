/*
 * Numbers the ten expiry-notice card groups 0–9. Each name matches a header member (100, 200 …
 * 1100) in that group's own enum, which uses different numbers.
 */
namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{
    public enum TipoAvisoVencimentoCard
    {
        Afastamento             = 0,
        Legais                  = 1,
        ContratoTrabalho        = 2,
        PagamentoHomologacaoRescisao = 3,
        UltimoDiaTrabalhado     = 4,
        Estabilidades           = 5,
        Dependentes             = 6,
        BancoHoras              = 7,
        VigenciaConvencoesColetivas = 8,
        AtestadosExamesASO      = 9    
    }
}
