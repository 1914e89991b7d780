/*
 * Payroll-cost period filter: none, last 6 or 12 months, or custom.
 */
namespace ELDETEC.Radar.API.Model.FP.CustoFolha
{
    public enum FiltroTipoPeriodoCard
    {
        Nenhum = 0,
        Ultimos6Meses = 1,
        Ultimos12Meses = 2,
        Personalizado = 3,
    }
}
