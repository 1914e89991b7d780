/*
 * Statuses numbered 1 to 7, with Producao the highest; an unset field holds Invalido (0).
 */
namespace ELDETEC.Radar.API.Model
{
    public enum StatusControleBaseDados
    {
        Invalido = 0,
        DesvinculadoUsuario = 1,
        CanceladoPorNovoVinculo = 2,
        CanceladoPortal = 3,
        DadosInconsistentes = 4,
        FalhaComunicacao = 5,
        LiberacaoTemporariaExpirada = 6,
        Producao = 7
    }
}
