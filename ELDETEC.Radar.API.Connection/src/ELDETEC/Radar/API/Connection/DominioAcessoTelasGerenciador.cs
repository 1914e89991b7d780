using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Access data of the Gerenciador de Contratos screens: ID (also the permission), component, module.
    /// </summary>
    public class DominioAcessoTelasGerenciador : DominioGerenciadorBase
    {
        public DominioAcessoTelasGerenciador(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        public void BuscaInformacoesAcessoTelaContrato(ref DadosAcessoTela dadosAcessoTela)
        {
            _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().PreencheAcessoTela(ref dadosAcessoTela, 71041, "GCLCTR", TypeMenu.Radar, 16); // Gerenciador de Contratos
        }

        public void BuscaInformacoesAcessoTelaFaturamento(ref DadosAcessoTela dadosAcessoTela)
        {
            _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().PreencheAcessoTela(ref dadosAcessoTela, 71042, "GCLFAT", TypeMenu.Radar, 16); // Gerenciador de Contratos
        }
    }
}
