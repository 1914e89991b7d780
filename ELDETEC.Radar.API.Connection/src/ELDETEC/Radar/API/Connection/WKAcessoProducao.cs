namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the Producao area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoProducao
    {
        private WKBaseParaRotinas _baseParaRotinas;

        public WKAcessoProducao(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

        public DominioAcessoTelasProducao GetDominioAcessoTelasProducao()
        {
            return new DominioAcessoTelasProducao(_baseParaRotinas);
        }

        public DominioOrdemProducao GetDominioOrdemProducao()
        {
            return new DominioOrdemProducao(_baseParaRotinas);
        }

        public DominioProgressoProducao GetDominioProgressoProducao()
        {
            return new DominioProgressoProducao(_baseParaRotinas);
        }
    }
}
