/*
 * Commercial-process analysis: performance, or average delay time.
 */
namespace ELDETEC.Radar.API.Model.FT.ProcessosComerciais
{
    public enum ETipoAnalise
    {
        Performance = 0,
        TempoMedioDeAtraso = 1,
    }
}
