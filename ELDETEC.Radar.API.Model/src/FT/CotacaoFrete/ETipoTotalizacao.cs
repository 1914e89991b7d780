/*
 * Freight totals measured either by value or by count; value is the default.
 */
namespace ELDETEC.Radar.API.Model.FT.CotacaoFrete
{
    public enum ETipoTotalizacao
    {
        Valor = 0,
        Quantidade = 1
    }
}
