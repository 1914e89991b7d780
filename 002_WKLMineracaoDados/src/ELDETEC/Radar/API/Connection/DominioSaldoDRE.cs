using API.FT;
using System.Data.OleDb;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Income-statement balance domain; behaviour comes from DominioContabilBase.
    /// </summary>
    public class DominioSaldoDRE : DominioContabilBase
    {
        public DominioSaldoDRE(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }
    }
}
