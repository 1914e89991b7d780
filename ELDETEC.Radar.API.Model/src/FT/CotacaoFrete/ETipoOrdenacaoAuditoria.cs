/*
 * Audit sort order: by largest or smallest deviation, or by quantity.
 */
namespace ELDETEC.Radar.API.Model.FT.CotacaoFrete
{
    public enum ETipoOrdenacaoAuditoria
    {
        MaiorDesvio = 0,
        MenorDesvio = 1,
        MaiorQuantidade = 2,
        MenorQuantidade = 3
    }
}
