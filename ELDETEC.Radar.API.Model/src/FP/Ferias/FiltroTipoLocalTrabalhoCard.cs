/*
 * Work-location filter for vacation cards; unlike the expiry-notice filter, Departamento is 2
 * here.
 */
namespace ELDETEC.Radar.API.Model.FP.Ferias
{
    public enum FiltroTipoLocalTrabalhoCard
    {
        Nenhum = 0,
        Geral = 1,
        Departamento = 2,
        CentroCusto = 3,
        Empregados = 4,
        Indeterminado = 5
    }
}
