/*
 * Alert kinds 1 and 2; eInvalido, 0, is the unset default.
 */
namespace ELDETEC.Radar.API.Model
{
    public enum ETipoAlerta
    {
        eInvalido = 0,
        WORKSPACE = 1,
        CONTEUDOEXTERNO = 2
    }
}
