/*
 * Ranking kinds 1 to 4; an unset field holds Invalido (0).
 */
namespace ELDETEC.Radar.API.Model.CardRanking
{
    public enum ETipoRanking
    {
        Invalido = 0,
        MaisVendidos = 1,
        MenosVendidos = 2,
        MelhoresClientes = 3,
        SemVendas = 4
    }
}
