/*
 * Nenhum is 0, so an unset action field reads as Nenhum.
 */
namespace ELDETEC.Radar.API.Model.DF.Duimp
{
    public enum TypeAcao
    {
        Nenhum = 0,
        Visualizar = 1
    }
}
