/*
 * Document period filter: invalid at zero, current year, or custom.
 */
namespace ELDETEC.Radar.API.Model.GD.DocumentosDigitais
{
    public enum FiltroOpcaoPeriodo
    {
        Invalido         = 0,
        AnoAtual         = 1,
        Personalizado   = 2
    }
}
