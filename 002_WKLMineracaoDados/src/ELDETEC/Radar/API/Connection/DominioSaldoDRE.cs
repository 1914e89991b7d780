using API.CSR;
using API.CTB;
using API.EF;
using API.FT;
using API.PRX;
using API.TMA;
using API.XCT;
using System.Data.OleDb;
using EntityFramework = API.EF.EntityFramework;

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
