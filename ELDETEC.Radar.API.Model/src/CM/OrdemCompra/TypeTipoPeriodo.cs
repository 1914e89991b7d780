/*
 * Period lengths numbered 1 to 4; Invalido, 0, is the default.
 */
namespace ELDETEC.Radar.API.Model.CM.OrdemCompra
{
    public enum TypeTipoPeriodo
    {
        Invalido = 0,
        Mensal = 1,
        Trimestral = 2,
        Semestral = 3,
        Anual = 4
    }
}
