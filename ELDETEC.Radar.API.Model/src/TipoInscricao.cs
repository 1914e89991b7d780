/*
 * Kinds run from CNPJ = 1 to CAEPF = 6; 0 has no member.
 */
namespace ELDETEC.Radar.API.Model
{
    public enum TipoInscricao
    {
        CNPJ = 1,
        CEI = 2,
        NitPisPasep = 3,
        CPF = 4,
        CNO = 5,
        CAEPF = 6
    }
}
