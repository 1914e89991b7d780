/*
 * Quality status of production items, from pending through evaluation to approved, approved with
 * restriction, or rejected; zero is invalid.
 */
namespace ELDETEC.Radar.API.Model.PP.ProgressoProducao
{
    public enum TypeTipoQualidade
    {
        Invalido = 0,
        eQualidadePendente = 1,
        eQualidadeEmAvaliacao = 2,
        eQualidadeAprovado = 3,
        eQualidadeAprovadoComRestricao = 4,
        eQualidadeReprovado = 5
    }
}
