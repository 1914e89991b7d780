/*
 * Lock reasons 1 to 4; Nenhum, 0, is the unset default.
 */
namespace ELDETEC.Radar.API.Model
{
    public enum TypeLock
    {
        Nenhum = 0,
        Permissao = 1,
        Personalizacao = 2,
        Configuracao = 3,
        Trial = 4
    }
}
