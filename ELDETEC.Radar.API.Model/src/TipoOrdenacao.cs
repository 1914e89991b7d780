/*
 * Sort direction; Nenhum, 0, is what an unset field holds.
 */
namespace ELDETEC.Radar.API.Model
{
    public enum TipoOrdenacao
    {
        Nenhum = 0,
        Ascendente = 1,
        Descendente = 2,
    }
}
