/*
 * Comparison bases 1 and 2; Invalido, 0, is the unset default.
 */
namespace ELDETEC.Radar.API.Model.CM.OrdemCompra
{
    public enum TypeCompararCom
    {
        Invalido = 0,
        PeriodoAnterior = 1,
        PeriodoAnoAnterior = 2
    }
}
