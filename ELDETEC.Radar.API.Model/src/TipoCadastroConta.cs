/*
 * Register kinds; Invalido is 0, Titulo 1 and Analitico 2.
 */
namespace ELDETEC.Radar.API.Model
{
    public enum TipoCadastroConta
    {
        Invalido = 0,
        Titulo = 1,
        Analitico = 2
    }
}
