namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the TributacaoConsumo area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoTributacaoConsumo
    {
        private WKBaseParaRotinas _baseParaRotinas;

        public WKAcessoTributacaoConsumo(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }

        public DominioAcessoTelasTributacaoConsumo GetDominioAcessoTelasTributacaoConsumo()
        {
            return new DominioAcessoTelasTributacaoConsumo(_baseParaRotinas);
        }
    }
}
