/*
 * Card kinds numbered 1 to 4; Invalido, 0, is the default.
 */
namespace ELDETEC.Radar.API.Model
{
    public enum ETipoCardFrontEnd
    {
        Invalido = 0,
        Main = 1,
        Header = 2,
        Custom = 3,
        External = 4
    }
}
