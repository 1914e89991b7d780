using API;
using ELDETEC.Radar.API.Model;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Adds no members to DominioEmpresarialBase; the constructor only passes the routine base on.
    /// </summary>
    public class DominioConfiguracaoMensagemMarketing : DominioEmpresarialBase
    {
        public DominioConfiguracaoMensagemMarketing(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {

        }
    }
}
