namespace ELDETEC.Radar.API.Connection
{
    public class DominioSaldoBanco : DominioFinanceiroBase
    {
        public DominioSaldoBanco(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
