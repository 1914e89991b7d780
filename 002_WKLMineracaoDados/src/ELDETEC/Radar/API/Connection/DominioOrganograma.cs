using ELDETEC.Radar.API.Model.FP.Organograma;


namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Organization chart domain; all behavior comes from DominioFolhaBase.
    /// </summary>
    public class DominioOrganograma : DominioFolhaBase
    {

        public DominioOrganograma(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
