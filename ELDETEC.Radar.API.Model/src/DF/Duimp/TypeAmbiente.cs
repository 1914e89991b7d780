/*
 * Treinamento is 0, so an unset field selects Treinamento, not Producao.
 */
namespace ELDETEC.Radar.API.Model.DF.Duimp
{
    public enum TypeAmbiente
    {
        Treinamento = 0,
        Producao = 1
    }
}
