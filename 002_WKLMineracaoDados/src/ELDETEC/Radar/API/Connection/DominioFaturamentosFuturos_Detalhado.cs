using API.EF;
using API.FT;
using API.PFN;
using API.PRX;
using API.SNI;
using API.TMA;
using static API.FT.CItemEstru.GrupoContexto;
using static API.FT.TpGrpFiltro;
using EntityFramework = API.EF.EntityFramework;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Detailed future billing domain; it adds nothing here, so behaviour comes from
    /// DominioGerenciadorBase.
    /// </summary>
    public class DominioFaturamentosFuturos_Detalhado : DominioGerenciadorBase
    {
        public DominioFaturamentosFuturos_Detalhado(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }
    }
}
