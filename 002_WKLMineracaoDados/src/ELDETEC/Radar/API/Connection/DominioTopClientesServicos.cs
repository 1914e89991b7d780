namespace ELDETEC.Radar.API.Connection
{
    public class DominioTopClientesServicos : DominioGerenciadorBase
    {
        public DominioTopClientesServicos(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
