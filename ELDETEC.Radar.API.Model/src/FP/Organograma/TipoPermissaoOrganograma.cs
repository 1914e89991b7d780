/*
 * Org-chart permission scope; implicit values make Departamento 0 and CentroCusto 1.
 */
namespace ELDETEC.Radar.API.Model.FP.Organograma
{
    public enum TipoPermissaoOrganograma
    {
        Departamento,
        CentroCusto
    }
}
