namespace ELDETEC.Radar.API.Connection
{
    public class DominioMenu : DominioCoreBase
    {
        public DominioMenu(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
