/*
 * Legal-deadline card codes; the sub-items use 0–5, while the group header is 200, outside that
 * range.
 */
namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{
    public enum TipoAvisoLegalCard
    {
        FechamentoDaFolhaS1299 = 0,
        FechamentoDaFolhaS129913Salario = 1,
        PagamentoDARF = 2,
        FGTSDigital = 3,
        AtualizacaoCreditoTrabalhador = 4,
        RepasseCreditoTrabalhador = 5,
        Legais = 200
    }
}
