/*
 * Values are powers of two; eFT_CM_CF is 13 (1+4+8), and the last three names alias earlier
 * members.
 */
namespace ELDETEC.Radar.API.Model
{
    public enum EModulosFiltroNaturezaOperacao
    {
        eTodos = 0,
        eCOMERCIAL = 1,
        eFISCAL = 2,
        ePDV = 4,
        eCOMPRAS = 8,
        eFT_CM_CF = 13,
        Nenhum = eTodos,
        Fiscal = eFISCAL,
        Compras = eCOMPRAS,
    }
}
