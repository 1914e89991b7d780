/*
 * Two search keys, 0 and 1, so an unset field means OrdemDeCompra.
 */
namespace ELDETEC.Radar.API.Model.CM.MapaComparativo
{
    public enum TypeChaveBuscaMapa
    {
        OrdemDeCompra = 0,
        Cotacao = 1,
    }
}
