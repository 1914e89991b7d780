/*
 * Headcount-indicator period filter: none, current month or custom range.
 */
namespace ELDETEC.Radar.API.Model.FP.IndicadorColaboradores
{
    public enum FiltroTipoPeriodoCard
    {
        Nenhum = 0,
        MesAtual = 1,
        Personalizado = 2,
    }
}
