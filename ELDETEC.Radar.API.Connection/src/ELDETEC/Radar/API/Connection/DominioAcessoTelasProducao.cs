using System;
using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioAcessoTelasProducao : DominioProducaoBase
    {

        public DominioAcessoTelasProducao(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {

        }
        /// <summary>
        /// Access data of the production demand screen; whatever the caller had in these four
        /// members is overwritten.
        /// </summary>
        public void BuscaInformacoesAcessoTelaDemandasProducao(ref DadosAcessoTela dadosAcessoTela)
        {
            _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().PreencheAcessoTela(ref dadosAcessoTela, 71114, "PPLMIX", TypeMenu.Radar, 64); // Producao
        }

        public void BuscaInformacoesAcessoTelaOrdensProducao(ref DadosAcessoTela dadosAcessoTela)
        {
            _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().PreencheAcessoTela(ref dadosAcessoTela, 71113, "PPLOPR", TypeMenu.Radar, 64); // Producao
        }
    }
}
