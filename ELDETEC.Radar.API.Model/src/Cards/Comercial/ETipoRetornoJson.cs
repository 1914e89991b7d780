/*
 * Starts at 1, so the default 0 is neither eGeral nor eDetalhado.
 */
namespace ELDETEC.Radar.API.Model.Cards.Comercial
{
    public enum ETipoRetornoJson
    {
        eGeral = 1,
        eDetalhado = 2,
    }
}
