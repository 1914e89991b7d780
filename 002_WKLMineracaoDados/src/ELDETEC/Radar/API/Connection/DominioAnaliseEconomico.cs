

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Adds no members. The constructor only passes baseParaRotinas to DominioContabilBase.
    /// </summary>
    public class DominioAnaliseEconomico : DominioContabilBase
    {
        public DominioAnaliseEconomico(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
