/*
 * Screen to open; eAmbas, 3, equals eDocDigital | eControleRevisao.
 */
namespace ELDETEC.Radar.API.Model.GD.Armazenamento
{
    public enum TipoAberturaTela
    {
        eInvalido = 0,
        eDocDigital = 1,
        eControleRevisao = 2,
        eAmbas = 3
    }
}
