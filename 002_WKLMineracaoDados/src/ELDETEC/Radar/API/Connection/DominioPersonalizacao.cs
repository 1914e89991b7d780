namespace ELDETEC.Radar.API.Connection
{
    public class DominioPersonalizacao : DominioCoreBase
    {
        public DominioPersonalizacao(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
