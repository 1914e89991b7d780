namespace ELDETEC.Radar.API.Connection
{
    public class DominioOrcamento : DominioComercialBase
    {
        public DominioOrcamento(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
