/*
 * Job-stability card codes. The header is 600, but the individual kinds run from 1001 to 1017,
 * plus 1099 for Outros. They sit outside the 600 block, stay below the 1100 header of
 * TipoAtestadoExameCard, and leave 1018–1098 free for new kinds.
 */
namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{
    public enum TipoEstabilidadeCard
    {
        Estabilidades                           = 600,
        AcidenteTrabalho                        = 1001,
        EmpregadaGestante                       = 1002,
        CIPA                                    = 1003,
        MandatoSindical                         = 1004,
        NaoOptanteFGTS                          = 1005,
        MembroConselhoCuradorFGTS               = 1006,
        MembroConselhoNacionalPrevidencia       = 1007,
        DiretoresSociedadesCooperativas         = 1008,
        MembroComissaoConciliacaoPrevia         = 1009,
        ServidorPublico                         = 1010,
        ServicoMilitar                          = 1011,
        RetornoAuxilioDoenca                    = 1012,
        RetornoFerias                           = 1013,    
        PreAposentadoria                        = 1014,
        MaternidadeDetentoraGuarda              = 1015,
        SuspensaoReducaoContrato                = 1016,
        SuspensaoContratoQualificacao           = 1017,
        /// <summary>
        /// Kept at 1099 so new kinds can be numbered upward from 1018 without reaching it.
        /// </summary>
        Outros                                  = 1099
    }
}
