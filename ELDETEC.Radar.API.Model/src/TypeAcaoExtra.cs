/*
 * Nenhuma is 0, so an unset field reads as Nenhuma.
 */
namespace ELDETEC.Radar.API.Model
{
    public enum TypeAcaoExtra
    {
        Nenhuma = 0,
        MapaComparativo = 1
    }
}
