/*
 * Each method fills the caller's DadosAcessoTela for one Compras screen. It passes
 * PreencheAcessoTela of the core access domain a fixed screen ID and component code, the Radar
 * menu type and the ModuloCompras inherited from the base. The methods keep no state of their own,
 * so they can be called in any order.
 */
using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Access data of the Compras screens: ID (also the permission), component, module.
    /// </summary>
    public class DominioAcessoTelasCompras : DominioComprasBase
    {
        /// <summary>
        /// The base keeps baseParaRotinas as _baseParaRotinas, which every method here uses to
        /// reach the core access domain.
        /// </summary>
        public DominioAcessoTelasCompras(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        public void BuscaInformacoesAcessoTelaOrdensCompras(ref DadosAcessoTela dadosAcessoTela)
        {
            // dadosAcessoTela goes on by reference, so whatever PreencheAcessoTela sets or
            // replaces reaches the caller's own variable.
            _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().PreencheAcessoTela(ref dadosAcessoTela, 71061, "CMLOCP", TypeMenu.Radar, ModuloCompras);
        }

        public void BuscaInformacoesAcessoTelaRegistroEntradas(ref DadosAcessoTela dadosAcessoTela)
        {
            _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().PreencheAcessoTela(ref dadosAcessoTela, 71062, "CMLREN", TypeMenu.Radar, ModuloCompras);
        }

        public void BuscaInformacoesAcessoTelaConhecimentoTransportes(ref DadosAcessoTela dadosAcessoTela)
        {
            _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().PreencheAcessoTela(ref dadosAcessoTela, 71063, "CMLCTE", TypeMenu.Radar, ModuloCompras);
        }

        public void BuscaInformacoesAcessoTelaSolicitacoesCompras(ref DadosAcessoTela dadosAcessoTela)
        {
            _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().PreencheAcessoTela(ref dadosAcessoTela, 71064, "CMLSOL", TypeMenu.Radar, ModuloCompras);
        }

        public void BuscaInformacoesAcessoTelaCotacoes(ref DadosAcessoTela dadosAcessoTela)
        {
            _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().PreencheAcessoTela(ref dadosAcessoTela, 71065, "CMLCOT", TypeMenu.Radar, ModuloCompras);
        }
    }
}
