/*
 * Unit for a validity period: days, months or years; days is the default.
 */
namespace ELDETEC.Radar.API.Model.GD.DocumentosDigitais
{
    public enum ETipoPeriodoValidade
    {
        eDia = 0,
        eMes = 1,
        eAno = 2
    }
}
