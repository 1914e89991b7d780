/*
 * Two card groups, 1 and 2; eInvalido, 0, is an unset field.
 */
namespace ELDETEC.Radar.API.Model
{
    public enum EGrupoCardPersonalizado
    {
        eInvalido = 0,
        WK_EXTERNAL_PRIVADO = 1,
        WK_EXTERNAL_COMPARTILHADO = 2,
    }
}
