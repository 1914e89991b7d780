namespace ELDETEC.Radar.API.Connection
{
    public class DominioPedido : DominioComercialBase
    {
        public DominioPedido(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
