/*
 * Statuses numbered 0 to 4; Invalido, 0, is what an unset field holds.
 */
namespace ELDETEC.Radar.API.Model.CM.Cotacao
{
    public enum TypeStatusCotacao
    {
        Invalido = 0,
        NaoIniciada = 1,
        EmAndamento = 2,
        Cotada = 3,
        ParcialmenteEncerrada = 4
    }
}
