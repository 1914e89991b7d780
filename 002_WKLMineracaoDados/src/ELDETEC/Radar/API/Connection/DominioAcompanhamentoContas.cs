namespace ELDETEC.Radar.API.Connection
{
    public class DominioAcompanhamentoContas : DominioContabilBase
    {
        public DominioAcompanhamentoContas(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
