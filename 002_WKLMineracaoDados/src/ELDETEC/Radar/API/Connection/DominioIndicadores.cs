namespace ELDETEC.Radar.API.Connection
{
    public class DominioIndicadores : DominioFinanceiroBase
    {
        public DominioIndicadores(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
