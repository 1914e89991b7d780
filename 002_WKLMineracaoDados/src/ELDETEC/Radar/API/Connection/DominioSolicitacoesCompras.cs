namespace ELDETEC.Radar.API.Connection
{
    public class DominioSolicitacoesCompras : DominioComprasBase
    {
        public DominioSolicitacoesCompras(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
