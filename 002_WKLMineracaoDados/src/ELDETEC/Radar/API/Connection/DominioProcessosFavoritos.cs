namespace ELDETEC.Radar.API.Connection
{
    public class DominioProcessosFavoritos : DominioCoreBase
    {
        public DominioProcessosFavoritos(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
