using ELDETEC.Radar.API.Connection;
using System.Runtime.CompilerServices;
using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Access data of the Tributacao do Consumo screens: ID (also the permission), component, module.
    /// </summary>
    public class DominioAcessoTelasTributacaoConsumo : DominioTributacaoConsumoBase
    {
        //Ctor
        public DominioAcessoTelasTributacaoConsumo(WKBaseParaRotinas baseParaRotinas) :base (baseParaRotinas)
        {
        }

        public void BuscaInformacoesAcessoTelaGeracaoNFDebitoCredito(ref DadosAcessoTela dadosAcessoTela)
        {
            _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().PreencheAcessoTela(ref dadosAcessoTela, 71171, "TCLNDC", TypeMenu.Radar, 2048); // Tributacao do Consumo
        }
    }
}
