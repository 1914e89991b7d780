namespace ELDETEC.Radar.API.Connection
{
    public class DominioMestreEmpresarial : DominioEmpresarialBase
    {
        public DominioMestreEmpresarial(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
