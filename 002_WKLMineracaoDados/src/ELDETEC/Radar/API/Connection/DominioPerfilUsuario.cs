namespace ELDETEC.Radar.API.Connection
{
    public class DominioPerfilUsuario : DominioEmpresarialBase
    {
        public DominioPerfilUsuario(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
