namespace ELDETEC.Radar.API.Connection
{
    public class DominioMineracao : DominioCoreBase
    {
        public DominioMineracao(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
