/*
 * Sales-margin period: current year by default, or a custom range.
 */
namespace ELDETEC.Radar.API.Model.FT.MargemVendas
{
    public enum ETipoPeriodo
    {
        AnoAtual = 0,
        Personalizado = 1
    }
}
