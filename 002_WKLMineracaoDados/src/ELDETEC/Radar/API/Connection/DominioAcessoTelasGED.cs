using ELDETEC.Radar.API.Connection;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Derives from DominioGerenciadorBase, not from DominioGEDBase like the other GED domains.
    /// </summary>
    public class DominioAcessoTelasGED : DominioGerenciadorBase
    {
        public DominioAcessoTelasGED(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
