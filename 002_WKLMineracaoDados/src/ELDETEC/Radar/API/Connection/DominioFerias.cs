using API.FP.Ferias;
using ELDETEC.Radar.API;
using ELDETEC.Radar.API.Model;
using WKBancoDados;
using WKLMineracaoDados;


namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Vacation domain; both regions are empty, so its members all come from DominioFolhaBase.
    /// </summary>
    public class DominioFerias : DominioFolhaBase
    {
        public DominioFerias(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {

        }

        #region Áreas públicas/protegidas :


        #endregion

        #region Áreas privadas :



        #endregion

    }
}
