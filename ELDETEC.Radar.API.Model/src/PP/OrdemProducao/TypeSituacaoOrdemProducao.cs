/*
 * Order states as single bits 1–32, so sets combine with |; eTodas is 0xff, and eInvalida is 0,
 * the default.
 */
namespace ELDETEC.Radar.API.Model.PP.OrdemProducao
{
    public enum TypeSituacaoOrdemProducao
    {
        eInvalida       = 0,
        ePlanejada      = 1 << 0,
        eNaoIniciada    = 1 << 1,
        eIniciada       = 1 << 2,
        eConcluida      = 1 << 3,
        eSuspensa       = 1 << 4,
        eInterrompida   = 1 << 5,
        eTodas          = 0xff
    }
}
