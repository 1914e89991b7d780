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
        /// Fills fixed access data for the production demand screen; whatever the caller had in
        /// these four members is overwritten.
        /// </summary>
        public void BuscaInformacoesAcessoTelaDemandasProducao(ref DadosAcessoTela dadosAcessoTela)
        {
            dadosAcessoTela.ID = 71114;
            dadosAcessoTela.Component = "PPLMIX";
            dadosAcessoTela.Type = TypeMenu.Radar;
            dadosAcessoTela.AccessLock = TypeLock.Nenhum;
        }
    }
}
