/*
 * Fills the access data of the payroll configuration screens. Each public method passes its own
 * screen ID and component name to PreencheAcessoTela, which forwards them with TypeMenu.Radar and
 * the ModuloFolha value of the base class to DominioAcessosCore. That core method writes ID,
 * Component and Type, then sets AccessLock from VerificaAcesso. VerificaAcesso checks that the
 * company is licensed for the module and then uses the screen ID as the permission the user must
 * hold.
 */
using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Access data of the payroll configuration screens. A screen's ID is also the permission the
    /// payroll cards check for what the screen holds.
    /// </summary>
    public class DominioAcessoTelasFolha : DominioFolhaBase
    {
        /// <summary>
        /// Each constant is used twice: as the screen ID sent back and as the permission looked up
        /// in table Permissoes. Changing one therefore changes which permission users need for that
        /// screen.
        /// </summary>
        public const uint IdTelaFerias = 71181;
        public const uint IdTelaEsocial = 71182;
        public const uint IdTelaAfastamento = 71183;
        public const uint IdTelaASO = 71184;
        public const uint IdTelaContratoTrabalho = 71185;
        public const uint IdTelaRescisao = 71186;
        public const uint IdTelaAvisoPrevio = 71187;
        public const uint IdTelaEstabilidades = 71188;
        public const uint IdTelaDependentes = 71189;
        public const uint IdTelaSindicatosEmpregados = 71190;

        public DominioAcessoTelasFolha(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {

        }

        public void BuscaInformacoesAcessoTelaFerias(ref DadosAcessoTela dadosAcessoTela)
        {
            PreencheAcessoTela(ref dadosAcessoTela, IdTelaFerias, "FPLFER");
        }

        public void BuscaInformacoesAcessoTelaEsocial(ref DadosAcessoTela dadosAcessoTela)
        {
            PreencheAcessoTela(ref dadosAcessoTela, IdTelaEsocial, "FPLESO");
        }

        public void BuscaInformacoesAcessoTelaAfastamento(ref DadosAcessoTela dadosAcessoTela)
        {
            PreencheAcessoTela(ref dadosAcessoTela, IdTelaAfastamento, "FPLAFA");
        }

        public void BuscaInformacoesAcessoTelaASO(ref DadosAcessoTela dadosAcessoTela)
        {
            PreencheAcessoTela(ref dadosAcessoTela, IdTelaASO, "FPLASO");
        }

        public void BuscaInformacoesAcessoTelaContratoTrabalho(ref DadosAcessoTela dadosAcessoTela)
        {
            PreencheAcessoTela(ref dadosAcessoTela, IdTelaContratoTrabalho, "FPLCTR");
        }

        public void BuscaInformacoesAcessoTelaRescisao(ref DadosAcessoTela dadosAcessoTela)
        {
            PreencheAcessoTela(ref dadosAcessoTela, IdTelaRescisao, "FPLRES");
        }

        public void BuscaInformacoesAcessoTelaAvisoPrevio(ref DadosAcessoTela dadosAcessoTela)
        {
            PreencheAcessoTela(ref dadosAcessoTela, IdTelaAvisoPrevio, "FPLAVP");
        }

        public void BuscaInformacoesAcessoTelaEstabilidades(ref DadosAcessoTela dadosAcessoTela)
        {
            PreencheAcessoTela(ref dadosAcessoTela, IdTelaEstabilidades, "FPLEST");
        }

        public void BuscaInformacoesAcessoTelaDependentes(ref DadosAcessoTela dadosAcessoTela)
        {
            PreencheAcessoTela(ref dadosAcessoTela, IdTelaDependentes, "FPLDEP");
        }

        public void BuscaInformacoesAcessoTelaSindicatosEmpregados(ref DadosAcessoTela dadosAcessoTela)
        {
            PreencheAcessoTela(ref dadosAcessoTela, IdTelaSindicatosEmpregados, "FPLSIN");
        }

        /// <summary>
        /// Because the parameter is passed by ref, DominioAcessosCore writes into the caller's own
        /// DadosAcessoTela, overwriting any ID, Component, Type and AccessLock already there.
        /// </summary>
        private void PreencheAcessoTela(ref DadosAcessoTela dadosAcessoTela, uint id, string component)
        {
            // Goes through the single WKAcessoCore instance of the shared WKBaseParaRotinas, so
            // the lock is worked out for the company and user read from its current session token.
            _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().PreencheAcessoTela(ref dadosAcessoTela, id, component, TypeMenu.Radar, ModuloFolha);
        }
    }
}
