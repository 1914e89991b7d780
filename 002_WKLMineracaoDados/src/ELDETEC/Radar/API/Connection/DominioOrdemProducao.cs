using Microsoft.VisualBasic.CompilerServices;
using ELDETEC.Radar.API;
using ELDETEC.Radar.API.Model;
using WKBancoDados;
using WKLMineracaoDados;
using WKLMineracaoDados.Paginacao;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Production order domain; adds no members to DominioProducaoBase and only hands the routine
    /// base to it.
    /// </summary>
    public class DominioOrdemProducao : DominioProducaoBase
    {
        public DominioOrdemProducao(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {

        }
    }
}
