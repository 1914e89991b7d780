/*
 * Fills a screen-access record in place for each of three GED screens. Each method passes the
 * record to the core access domain's PreencheAcessoTela with that screen's own numeric code and
 * identifier, plus the same menu type and last argument.
 */
using ELDETEC.Radar.API.Connection;
using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Derives from DominioGerenciadorBase, not from DominioGEDBase like the other GED domains.
    /// </summary>
    public class DominioAcessoTelasGED : DominioGerenciadorBase
    {
        public DominioAcessoTelasGED(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        public void BuscaInformacoesAcessoTelaDocumentosDigitais(ref DadosAcessoTela dadosAcessoTela)
        {
            // The record comes back filled through ref; the three methods differ only in the code
            // and identifier pair they pass.
            _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().PreencheAcessoTela(ref dadosAcessoTela, 71151, "GDLDOC", TypeMenu.Radar, 512); // GED
        }

        public void BuscaInformacoesAcessoTelaRevisaoDeDocumentos(ref DadosAcessoTela dadosAcessoTela)
        {
            _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().PreencheAcessoTela(ref dadosAcessoTela, 71152, "GDLREV", TypeMenu.Radar, 512); // GED
        }

        public void BuscaInformacoesAcessoUploadArquivos(ref DadosAcessoTela dadosAcessoTela)
        {
            _baseParaRotinas.GetAcessoCore().GetDominioAcessosCore().PreencheAcessoTela(ref dadosAcessoTela, 71153, "GDLUPL", TypeMenu.Radar, 512); // GED
        }
    }
}
