/*
 * Starts at Pendente = 0, so an unset field reads as Pendente.
 */
namespace ELDETEC.Radar.API.Model.CardOrcamento
{
    public enum ESituacaoOrcamento
    {
        Pendente = 0,
        Aprovado = 1,
        Reprovado = 2,
        Descartado = 3
    }
}
