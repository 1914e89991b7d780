/*
 * Commercial tracking scope: both (the zero default), orders only, or items only.
 */
namespace ELDETEC.Radar.API.Model.FT.ProcessosComerciais
{
    public enum ETipoAcompanhamento
    {
        Ambos = 0,
        Pedidos = 1,
        Itens = 2,
    }
}
