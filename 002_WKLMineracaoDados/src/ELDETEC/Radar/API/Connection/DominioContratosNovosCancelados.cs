
namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// New and cancelled contracts domain; it adds nothing here, so all behaviour comes from
    /// DominioGerenciadorBase.
    /// </summary>
    public class DominioContratosNovosCancelados : DominioGerenciadorBase
    {
        public DominioContratosNovosCancelados(WKBaseParaRotinas baseParaRotina) :
            base(baseParaRotina)
        {
        }
    }
}
