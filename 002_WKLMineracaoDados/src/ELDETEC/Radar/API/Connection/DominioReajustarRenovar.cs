namespace ELDETEC.Radar.API.Connection
{
    public class DominioReajustarRenovar : DominioGerenciadorBase
    {
        public DominioReajustarRenovar(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
