using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Access data of the RVI screens: ID (also the permission), component, module.
    /// </summary>
    public class DominioAcessoTelasRVI : DominioRVIBase
    {
        public DominioAcessoTelasRVI(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        public void BuscaInformacoesAcessoTelaArquivosEletronicos(ref DadosAcessoTela dadosAcessoTela)
        {
            _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().PreencheAcessoTela(ref dadosAcessoTela, 71131, "RVLARQ", TypeMenu.Radar, 256); // RVI
        }
    }
}
