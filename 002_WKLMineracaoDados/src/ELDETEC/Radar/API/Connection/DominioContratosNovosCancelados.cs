using API.CR;
using API.EF;
using API.GBL;
using API.TMA;
using API.WRE_RAD;
using API.WRE_WAD;
using static API.FT.TpGrpFiltro;
using static API.SSS.Internal.Repository;
using EntityFramework = API.EF.EntityFramework;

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
