/*
 * Backed by uint with values 1 to 5, so the default value 0 names no message type.
 */
namespace ELDETEC.Radar.API.Model
{
    public enum TipoMensagemMarketing : uint
    {
        FN_Workspace = 1,
        FN_CardSaldosVillela = 2,
        FN_CardSaldosBancoBrasil = 3,
        FN_CardSaldosItau = 4,
        FN_CardSaldosBradesco = 5
    }
}
