namespace ELDETEC.Radar.API.Connection
{
    public class DominioWorkspaces : DominioCoreBase
    {
        public DominioWorkspaces(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
