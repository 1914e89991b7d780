namespace ELDETEC.Radar.API.Connection
{
    public class DominioFluxoCaixa : DominioFinanceiroBase
    {
        public DominioFluxoCaixa(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
