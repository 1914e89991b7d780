namespace ELDETEC.Radar.API.Connection
{
    public class DominioNaoFaturados : DominioGerenciadorBase
    {
        public DominioNaoFaturados(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
