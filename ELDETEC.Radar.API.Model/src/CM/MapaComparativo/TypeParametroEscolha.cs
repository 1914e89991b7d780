/*
 * Choice criteria numbered 0 to 4; Nenhum, 0, is the unset default.
 */
namespace ELDETEC.Radar.API.Model.CM.MapaComparativo
{
    public enum TypeParametroEscolha
    {
        Nenhum = 0,
        MelhorPreco = 1,
        MelhorPacote = 2,
        MenorPrazoEntrega = 3,
        Personalizado = 4,
    }
}
