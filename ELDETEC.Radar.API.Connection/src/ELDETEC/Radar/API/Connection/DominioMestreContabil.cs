using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioMestreContabil : DominioContabilBase
    {
        public DominioMestreContabil(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The accounting period (table PeriodoContabil) holding today, else the latest, as
        /// dd/MM/yyyy; empty when none is set.
        /// </summary>
        public void BuscaInformacoesPeriodoContabil(ref DadosPeriodoContabil periodoContabil)
        {
            var periodo = RegistroPeriodo.Atual(_baseParaRotinas.GetEmpresa(), "PeriodoContabil");
            if (periodo == null)
                return;
            (periodoContabil.PeriodoInicial, periodoContabil.PeriodoFinal) = periodo.Value;
        }
    }
}
