namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Hands out the domain classes of the Compras area, each bound to the same WKBaseParaRotinas.
    /// </summary>
    public class WKAcessoCompras
    {
        private WKBaseParaRotinas _baseParaRotinas;

        public WKAcessoCompras(WKBaseParaRotinas baseParaRotinas)
        {
            _baseParaRotinas = baseParaRotinas;
        }
    }
}
