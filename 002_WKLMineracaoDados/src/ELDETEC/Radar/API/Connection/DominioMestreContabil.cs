namespace ELDETEC.Radar.API.Connection
{
    public class DominioMestreContabil : DominioContabilBase
    {
        public DominioMestreContabil(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
