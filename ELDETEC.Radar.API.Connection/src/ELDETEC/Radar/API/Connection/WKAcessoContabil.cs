/*
 * Creates the Contabil domain objects. Each Get call returns a fresh instance built around the
 * WKBaseParaRotinas the constructor received. There is no caching, so two calls to the same method
 * give two distinct objects over one shared base.
 */
namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the Contabil area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoContabil
    {
        /// <summary>
        /// Only the constructor assigns it, with no null check, so each Get method passes on
        /// exactly what was supplied.
        /// </summary>
        private WKBaseParaRotinas _baseParaRotinas;

        public WKAcessoContabil(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

        public DominioAcompanhamentoContas GetDominioAcompanhamentoContas()
        {
            return new DominioAcompanhamentoContas(_baseParaRotinas);
        }

        public DominioAnaliseEconomico GetDominioAnaliseEconomico()
        {
            return new DominioAnaliseEconomico(_baseParaRotinas);
        }

        public DominioContaSaldoAtipico GetDominioContaSaldoAtipico()
        {
            return new DominioContaSaldoAtipico(_baseParaRotinas);
        }

        public DominioMestreContabil GetDominioMestreContabil()
        {
            return new DominioMestreContabil(_baseParaRotinas);
        }

        public DominioSaldoDRE GetDominioSaldoDRE()
        {
            return new DominioSaldoDRE(_baseParaRotinas);
        }
    }
}
