namespace ELDETEC.Radar.API.Connection
{
    public class DominioNotificacoes : DominioCoreBase
    {
        public DominioNotificacoes(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
