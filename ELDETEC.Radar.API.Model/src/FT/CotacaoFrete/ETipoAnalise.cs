/*
 * Freight-quote analysis modes: by UF, by carrier, or audit view.
 */
namespace ELDETEC.Radar.API.Model.FT.CotacaoFrete
{
    public enum ETipoAnalise
    {
        UF = 0,
        Transportadora = 1,
        Auditoria = 2
    }
}
