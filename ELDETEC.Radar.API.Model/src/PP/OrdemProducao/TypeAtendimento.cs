/*
 * Fulfilment source bits 1, 2 and 4; eTodos is 0xff, a superset of all three.
 */
namespace ELDETEC.Radar.API.Model.PP.OrdemProducao
{
    public enum TypeAtendimento
    {
        eComplemento = 1 << 0,
        eNecessidade = 1 << 1,
        ePedido = 1 << 2,
        eTodos = 0xff
    }
}
