/*
 * Carries PeriodoInicial and PeriodoFinal as unparsed strings with no range check.
 */
namespace ELDETEC.Radar.API.Model
{
    public class DadosPeriodoContabil
    {
        public string PeriodoInicial { get; set; }

        public string PeriodoFinal { get; set; }
    }
}
