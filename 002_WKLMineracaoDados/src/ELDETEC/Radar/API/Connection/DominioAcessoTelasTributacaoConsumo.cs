using ELDETEC.Radar.API.Connection;
using System.Runtime.CompilerServices;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Adds nothing of its own yet; all state comes from DominioTributacaoConsumoBase.
    /// </summary>
    public class DominioAcessoTelasTributacaoConsumo : DominioTributacaoConsumoBase
    {
        //Ctor
        public DominioAcessoTelasTributacaoConsumo(WKBaseParaRotinas baseParaRotinas) :base (baseParaRotinas)
        {
        }
    }
}
