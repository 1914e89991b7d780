/*
 * Calculation modes 1 and 2; Invalido, 0, marks an unset value.
 */
namespace ELDETEC.Radar.API.Model.CM.OrdemCompra
{
    public enum TypeCalculoIndicador
    {
        Invalido = 0,
        DataAtual = 1,
        TodoPeriodo = 2
    }
}
