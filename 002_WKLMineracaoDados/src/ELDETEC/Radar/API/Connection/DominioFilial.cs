namespace ELDETEC.Radar.API.Connection
{
    public class DominioFilial : DominioEmpresarialBase
    {
        public DominioFilial(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
