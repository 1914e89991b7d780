/*
 * Dependent card codes: header 700, then tax, family-allowance, vaccination-record and
 * school-attendance checks.
 */
namespace ELDETEC.Radar.API.Model.FP.AvisosVencimentos
{
    public enum TipoDependenteCard
    {
        Dependentes                 = 700,
        DependenteIR                = 701,
        DependenteSalarioFamilia    = 702,
        CadernetaVacinacao          = 703,  
        FrequenciaEscolar           = 704  
    }
}
