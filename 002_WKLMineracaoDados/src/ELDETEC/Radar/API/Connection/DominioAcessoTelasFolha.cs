using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Adds no members; everything it offers comes from DominioFolhaBase.
    /// </summary>
    public class DominioAcessoTelasFolha : DominioFolhaBase
    {
        public DominioAcessoTelasFolha(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {

        }

    }
}
