
namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Adds no members. The constructor only passes baseParaRotinas to DominioRVIBase.
    /// </summary>
    public class DominioAcessoTelasRVI : DominioRVIBase
    {
        public DominioAcessoTelasRVI(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
