/*
 * Sales-margin totals; percentage is the only mode, value 0.
 */
namespace ELDETEC.Radar.API.Model.FT.MargemVendas
{
    public enum ETipoTotalizacao
    {
        Percentual = 0
    }
}
