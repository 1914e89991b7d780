/*
 * Values start at 1, so an unset field (0) names no ordering.
 */
namespace ELDETEC.Radar.API.Model.Cards.Comercial
{
    public enum ETipoOrdenacao
    {
        DataValidade = 1,
        DataEmissao = 2,
        MaiorValor = 3,
        Nome = 4,
        NumeroMovimento = 5
    }
}
