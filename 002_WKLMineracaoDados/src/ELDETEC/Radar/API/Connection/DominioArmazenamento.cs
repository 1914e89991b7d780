using ELDETEC.Radar.API.Connection;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Adds no members; it only passes baseParaRotinas on to DominioGEDBase.
    /// </summary>
    public class DominioArmazenamento : DominioGEDBase
    {
        public DominioArmazenamento(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
