namespace ELDETEC.Radar.API.Connection
{
    public class DominioSituacaoContratos : DominioGerenciadorBase
    {
        public DominioSituacaoContratos(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
