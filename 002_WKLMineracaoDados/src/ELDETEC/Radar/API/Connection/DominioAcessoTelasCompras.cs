
namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Adds no members. The constructor only passes baseParaRotinas to DominioComprasBase.
    /// </summary>
    public class DominioAcessoTelasCompras : DominioComprasBase
    {
        public DominioAcessoTelasCompras(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
