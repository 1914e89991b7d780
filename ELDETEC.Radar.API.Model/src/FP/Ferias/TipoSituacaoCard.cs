/*
 * Vacation-state bit flags; Vencidas | AVencer | Programadas gives 7, all three states.
 */
using System;

namespace ELDETEC.Radar.API.Model.FP.Ferias
{
    [Flags]
    public enum TipoSituacaoCard
    {
        Nenhum = 0,
        Vencidas = 1 << 0,
        AVencer = 1 << 1,
        Programadas = 1 << 2
    }
}
