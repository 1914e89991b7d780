namespace ELDETEC.Radar.API.Connection
{
    public class DominioProcessosRecentes : DominioCoreBase
    {
        public DominioProcessosRecentes(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
