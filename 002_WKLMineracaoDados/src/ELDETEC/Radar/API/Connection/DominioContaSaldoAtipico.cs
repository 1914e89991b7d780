using API.FT;
using System.Data.OleDb;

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
