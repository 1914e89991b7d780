/*
 * Fills the caller's DadosAcessoTela for two Empresarial screens, the index and the SISCOMEX
 * credentials. Each passes PreencheAcessoTela a fixed ID and component, the Radar menu type and
 * module 1, written as a literal rather than taken from the base.
 */
using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Access data of the Empresarial screens: ID (also the permission), component, module.
    /// </summary>
    public class DominioAcessoTelasEmpresarial : DominioEmpresarialBase
    {
        public DominioAcessoTelasEmpresarial(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        public void BuscaInformacoesAcessoTelaIndice(ref DadosAcessoTela dadosAcessoTela)
        {
            // The object goes by reference, so the values that are filled reach the caller's
            // variable.
            _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().PreencheAcessoTela(ref dadosAcessoTela, 71001, "EMLIND", TypeMenu.Radar, 1); // Empresarial
        }

        public void BuscaInformacoesAcessoCredenciaisSISCOMEX(ref DadosAcessoTela dadosAcessoTela)
        {
            _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().PreencheAcessoTela(ref dadosAcessoTela, 71002, "EMLSIS", TypeMenu.Radar, 1); // Empresarial
        }
    }
}
