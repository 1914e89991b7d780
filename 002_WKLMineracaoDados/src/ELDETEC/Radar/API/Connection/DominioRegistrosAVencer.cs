
namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Expiring records domain; it adds nothing here, so behaviour comes from DominioGEDBase.
    /// </summary>
    public class DominioRegistrosAVencer : DominioGEDBase
    {
        public DominioRegistrosAVencer(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }
    }
}
