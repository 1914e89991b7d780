/*
 * Sales-margin sort direction; zero, and so the default, is descending.
 */
namespace ELDETEC.Radar.API.Model.FT.MargemVendas
{
    public enum ETipoOrdenacao
    {
        Descendente = 0,
        Ascendente = 1
    }
}
