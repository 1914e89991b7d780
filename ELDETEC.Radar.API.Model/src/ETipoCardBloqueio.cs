/*
 * Nenhum is 0, so an unset field reads as Nenhum, not a block reason.
 */
namespace ELDETEC.Radar.API.Model
{
    public enum ETipoCardBloqueio
    {
        Nenhum = 0,
        SemModulo = 1,
        SemPermissao = 2,
    }
}
