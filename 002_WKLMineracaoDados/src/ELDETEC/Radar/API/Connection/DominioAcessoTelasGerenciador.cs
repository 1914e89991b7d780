
namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Adds no members. The constructor only passes baseParaRotinas to DominioGerenciadorBase.
    /// </summary>
    public class DominioAcessoTelasGerenciador : DominioGerenciadorBase
    {
        public DominioAcessoTelasGerenciador(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }
    }
}
