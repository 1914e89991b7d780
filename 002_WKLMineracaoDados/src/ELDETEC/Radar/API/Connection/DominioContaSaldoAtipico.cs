using API.CSR;
using API.CTB;
using API.EF;
using API.FT;
using API.PRX;
using API.TMA;
using API.XCT;
using System.Data.OleDb;
using static API.SSS.Internal.Repository;
using EntityFramework = API.EF.EntityFramework;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Unusual-balance account domain; it adds nothing yet, so all behaviour comes from
    /// DominioContabilBase.
    /// </summary>
    public class DominioContaSaldoAtipico : DominioContabilBase
    {
        public DominioContaSaldoAtipico(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }
    }
}
