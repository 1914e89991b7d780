/*
 * Occupational exam card codes: 1100 is the group header and 1101–1105 are the individual exam
 * kinds.
 */
namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{
    public enum TipoAtestadoExameCard
    {
        AtestadosExamesASO             = 1100,
        Admissional             = 1101,
        Periodico               = 1102,
        MudancaFuncao           = 1103,
        RetornoTrabalho         = 1104,
        MonitorizacaoPontual    = 1105    
    }
}
