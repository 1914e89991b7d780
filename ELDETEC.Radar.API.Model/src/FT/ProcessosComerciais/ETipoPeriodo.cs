/*
 * Commercial-process period: last 30 days by default, or a custom range.
 */
namespace ELDETEC.Radar.API.Model.FT.ProcessosComerciais
{
    public enum ETipoPeriodo
    {
        Ultimos30Dias = 0,
        Personalizado = 1
    }
}
