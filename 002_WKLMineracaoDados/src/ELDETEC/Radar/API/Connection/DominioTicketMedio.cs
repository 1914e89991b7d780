namespace ELDETEC.Radar.API.Connection
{
    public class DominioTicketMedio : DominioGerenciadorBase
    {
        public DominioTicketMedio(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
