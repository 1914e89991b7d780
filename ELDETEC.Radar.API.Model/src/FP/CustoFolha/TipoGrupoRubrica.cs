/*
 * Bit flags for payroll-item groups; combine them with |, for example Grupo1 | Grupo3 = 5.
 */
using System;

namespace ELDETEC.Radar.API.Model.FP.CustoFolha
{
    [Flags]
    public enum TipoGrupoRubrica
    {
        Nenhum = 0,
        Grupo1 = 1 << 0,
        Grupo2 = 1 << 1,
        Grupo3 = 1 << 2,
        Grupo4 = 1 << 3,
        Grupo5 = 1 << 4,
    }
}
