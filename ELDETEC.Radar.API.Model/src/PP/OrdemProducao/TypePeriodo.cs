/*
 * Production-order period from today up to this year, or custom; there is no zero member.
 */
namespace ELDETEC.Radar.API.Model.PP.OrdemProducao
{
    public enum TypePeriodo
    {
        eHoje = 1,
        eUltimos7Dias = 2,
        eUltimos30Dias = 3,
        eUltimos6Meses = 4,
        eUltimos12Meses = 5,
        eEsteAno = 6,
        ePersonalizado = 7
    }
}
