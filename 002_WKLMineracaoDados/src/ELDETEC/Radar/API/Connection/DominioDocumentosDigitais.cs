using ELDETEC.Radar.API.Connection;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Adds no members; it only forwards baseParaRotinas to DominioGEDBase.
    /// </summary>
    public class DominioDocumentosDigitais : DominioGEDBase
    {
        public DominioDocumentosDigitais(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
