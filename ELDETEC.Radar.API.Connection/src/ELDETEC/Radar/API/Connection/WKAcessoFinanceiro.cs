/*
 * Creates the Financeiro domain objects. Each Get method returns a new instance per call, built
 * from the WKBaseParaRotinas the constructor received, so nothing is cached and no call order is
 * required.
 */
namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the Financeiro area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoFinanceiro
    {
        /// <summary>
        /// Set once in the constructor, without a null check, and handed to every domain object
        /// this instance creates.
        /// </summary>
        private WKBaseParaRotinas _baseParaRotinas;

        public WKAcessoFinanceiro(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

        /// <summary>
        /// Two calls here return two distinct objects over one base.
        /// </summary>
        public DominioAcessoTelasFinanceiro GetDominioAcessoTelasFinanceiro()
        {
            return new DominioAcessoTelasFinanceiro(_baseParaRotinas);
        }

        public DominioConciliacaoTesourariaBanco GetDominioConciliacaoTesourariaBanco()
        {
            return new DominioConciliacaoTesourariaBanco(_baseParaRotinas);
        }

        public DominioContasReceberPagar GetDominioContasReceberPagar()
        {
            return new DominioContasReceberPagar(_baseParaRotinas);
        }

        public DominioFluxoCaixa GetDominioFluxoCaixa()
        {
            return new DominioFluxoCaixa(_baseParaRotinas);
        }

        public DominioIndicadores GetDominioIndicadores()
        {
            return new DominioIndicadores(_baseParaRotinas);
        }

        public DominioSaldoBanco GetDominioSaldoBanco()
        {
            return new DominioSaldoBanco(_baseParaRotinas);
        }
    }
}
