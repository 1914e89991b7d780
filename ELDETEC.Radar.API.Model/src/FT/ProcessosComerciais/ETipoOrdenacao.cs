/*
 * Here ascending is zero, the reverse of the freight and margin sort enums.
 */
namespace ELDETEC.Radar.API.Model.FT.ProcessosComerciais
{
    public enum ETipoOrdenacao
    {
        Crescente = 0,
        Decrescente = 1
    }
}
