using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioMestreEmpresarial : DominioEmpresarialBase
    {
        public DominioMestreEmpresarial(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The movement period (table PeriodoMovimentacao) holding today, else the latest, as
        /// dd/MM/yyyy; empty when none is set.
        /// </summary>
        public void BuscaInformacoesPeriodoMovimentacao(ref DadosPeriodoMovimentacao periodoMovimentacao)
        {
            var periodo = RegistroPeriodo.Atual(_baseParaRotinas.GetEmpresa(), "PeriodoMovimentacao");
            if (periodo == null)
                return;
            (periodoMovimentacao.PeriodoInicial, periodoMovimentacao.PeriodoFinal) = periodo.Value;
        }
    }
}
