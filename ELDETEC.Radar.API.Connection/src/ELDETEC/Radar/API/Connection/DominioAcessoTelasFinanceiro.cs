using ELDETEC.Radar.API.Model;


namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Access data of the Financeiro screens: ID (also the permission), component, module.
    /// </summary>
    public class DominioAcessoTelasFinanceiro : DominioFinanceiroBase
    {

        public DominioAcessoTelasFinanceiro(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        public void BuscaInformacoesAcessoTelaConciliacaoTesourariaBanco(ref DadosAcessoTela dadosAcessoTela)
        {
            _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().PreencheAcessoTela(ref dadosAcessoTela, 71021, "FNLCTB", TypeMenu.Radar, 2); // Financeiro
        }
    }
}
