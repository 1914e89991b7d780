namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the Comercial area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoComercial
    {
        private WKBaseParaRotinas _baseParaRotinas;

        public WKAcessoComercial(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

        public DominioCotacaoFrete GetDominioCotacaoFrete()
        {
            return new DominioCotacaoFrete(_baseParaRotinas);
        }

        public DominioMargemVendas GetDominioMargemVendas()
        {
            return new DominioMargemVendas(_baseParaRotinas);
        }

        public DominioOrcamento GetDominioOrcamento()
        {
            return new DominioOrcamento(_baseParaRotinas);
        }

        public DominioPedido GetDominioPedido()
        {
            return new DominioPedido(_baseParaRotinas);
        }

        public DominioProcessosComerciais GetDominioProcessosComerciais()
        {
            return new DominioProcessosComerciais(_baseParaRotinas);
        }

        public DominioRanking GetDominioRanking()
        {
            return new DominioRanking(_baseParaRotinas);
        }
    }
}
