/*
 * Contract card codes: header 300, then initial and extension terms.
 */
namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{
    public enum TipoContratoTrabalhoCard
    {
        ContratoTrabalho    = 300,
        Inicial             = 301,
        Prorrogacao         = 302
    }
}
