namespace ELDETEC.Radar.API.Connection
{
    public class DominioRanking : DominioComercialBase
    {
        public DominioRanking(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
