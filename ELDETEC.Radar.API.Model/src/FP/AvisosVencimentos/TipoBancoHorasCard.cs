/*
 * Single-member card code; 800 is the hours-bank group header.
 */
namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{
    public enum TipoBancoHorasCard
    {
        BancoHoras              = 800
    }
}
