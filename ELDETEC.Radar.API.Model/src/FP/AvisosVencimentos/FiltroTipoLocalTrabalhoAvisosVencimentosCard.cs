/*
 * Work-location filter for expiry-notice cards: none, department or cost centre.
 */
namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{
    public enum FiltroTipoLocalTrabalhoAvisosVencimentosCard
    {
        Nenhum = 0,
        Departamento = 1,
        CentroCusto = 2
    }
}
