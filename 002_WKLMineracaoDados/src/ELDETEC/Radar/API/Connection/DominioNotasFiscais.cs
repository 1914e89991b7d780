using API.FT;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Invoices domain; it adds nothing here, so behaviour comes from DominioRVIBase.
    /// </summary>
    public class DominioNotasFiscais : DominioRVIBase
    {
        public DominioNotasFiscais(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }
    }
}
