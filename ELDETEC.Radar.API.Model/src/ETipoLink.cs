/*
 * Link kinds 1 and 2; eInvalido, 0, is the default.
 */
namespace ELDETEC.Radar.API.Model
{
    public enum ETipoLink
    {
        eInvalido = 0,
        HTML = 1,
        URL = 2,
    }
}
