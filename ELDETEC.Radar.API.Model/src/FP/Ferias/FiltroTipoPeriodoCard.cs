/*
 * Vacation-card look-ahead window: none, or the next 30, 60 or 90 days.
 */
namespace ELDETEC.Radar.API.Model.FP.Ferias
{
    public enum FiltroTipoPeriodoCard
    {
        Nenhum = 0,
        Proximos30Dias = 1,
        Proximos60Dias = 2,
        Proximos90Dias = 3
    }
}
