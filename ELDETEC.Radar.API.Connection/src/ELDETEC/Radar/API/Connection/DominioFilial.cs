/*
 * Serves the branch data of the session's company database from the Filiais table.
 * BuscaDadosFiliais turns the flat rows into a tree in two passes: first one node per Id, then
 * each node attached to its parent. GravaFiliaisAtivas flattens such a tree back into Id-to-flag
 * pairs and applies them to the stored rows. BuscaInformacoesCardEmpresa combines user, company
 * and branch rows with the PiN count for the welcome card.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioFilial : DominioEmpresarialBase
    {
        public DominioFilial(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The branch tree of table Filiais (a branch whose parent is missing is a root); NoContent
        /// when the company has no branch.
        /// </summary>
        public HttpStatusCode BuscaDadosFiliais(ref List<DadosFilial> listaFiliais)
        {
            List<RegistroFilial> filiais = BancoDados.Le<RegistroFilial>(_baseParaRotinas.GetEmpresa(), "Filiais");
            if (filiais.Count == 0)
                return HttpStatusCode.NoContent;

            // ToDictionary throws on a repeated Id, so duplicate branch rows stop the whole call.
            Dictionary<uint, DadosFilial> porId = filiais.ToDictionary(f => f.Id, f => new DadosFilial
            {
                Id = f.Id,
                Descricao = f.Descricao,
                Ativa = f.Ativa,
                Children = new List<DadosFilial>()
            });
            foreach (RegistroFilial filial in filiais)
            {
                // A Pai of 0, or a parent Id not in the table, makes the branch a root. Rows A (Id
                // 1, Pai 0), B (Id 2, Pai 1) and C (Id 3, Pai 9) give roots A and C, with B under
                // A. Children follow table order.
                if (filial.Pai != 0 && porId.TryGetValue(filial.Pai, out DadosFilial pai))
                    pai.Children.Add(porId[filial.Id]);
                else
                    listaFiliais.Add(porId[filial.Id]);
            }
            return HttpStatusCode.OK;
        }

        public void BuscaRazaoSocialAtual(ref string razaoSocial)
        {
            // An empty string is returned when there is no company row.
            razaoSocial = BancoDados.Le<RegistroEmpresa>(_baseParaRotinas.GetEmpresa(), "Empresa").FirstOrDefault()?.RazaoSocial ?? string.Empty;
        }

        /// <summary>
        /// Saves the Ativa flag of every branch sent, children included; branches not sent keep theirs.
        /// </summary>
        public void GravaFiliaisAtivas(List<DadosFilial> listaFiliais)
        {
            var ativas = new Dictionary<uint, bool>();
            // A stack walks the tree without recursion. Null branches and null Children lists are
            // skipped. If an Id appears twice, the flag popped last wins.
            var pendentes = new Stack<DadosFilial>(listaFiliais ?? new List<DadosFilial>());
            while (pendentes.Count > 0)
            {
                DadosFilial filial = pendentes.Pop();
                if (filial == null)
                    continue;
                ativas[filial.Id] = filial.Ativa;
                foreach (DadosFilial filha in filial.Children ?? new List<DadosFilial>())
                    pendentes.Push(filha);
            }

            string baseDados = _baseParaRotinas.GetEmpresa();
            List<RegistroFilial> filiais = BancoDados.Le<RegistroFilial>(baseDados, "Filiais");
            // Ids sent but absent from the table are ignored.
            foreach (RegistroFilial filial in filiais.Where(f => ativas.ContainsKey(f.Id)))
                filial.Ativa = ativas[filial.Id];
            BancoDados.Grava(baseDados, "Filiais", filiais);
        }

        /// <summary>
        /// The welcome card: a greeting of the hour to the user, the company with its head office and
        /// how many branches are active, and the PiN awaiting the user per origin.
        /// </summary>
        public void BuscaInformacoesCardEmpresa(ref DadosCardEmpresa dadosCard)
        {
            string baseDados = _baseParaRotinas.GetEmpresa();
            uint ponteiro = _baseParaRotinas.GetPonteiroUsuario();
            RegistroUsuario usuario = BancoDados.Le<RegistroUsuario>(baseDados, "Usuarios").FirstOrDefault(u => u.Ponteiro == ponteiro);
            RegistroEmpresa empresa = BancoDados.Le<RegistroEmpresa>(baseDados, "Empresa").FirstOrDefault() ?? new RegistroEmpresa();
            List<RegistroFilial> filiais = BancoDados.Le<RegistroFilial>(baseDados, "Filiais");
            // The head office is the first branch with no parent.
            RegistroFilial matriz = filiais.FirstOrDefault(f => f.Pai == 0);

            int hora = DateTime.Now.Hour;
            // The local hour picks the greeting: 0 to 11 gives Bom dia, 12 to 17 gives Boa tarde,
            // and 18 to 23 gives Boa noite. An unknown user leaves the nickname blank, as in "Boa
            // tarde, !".
            dadosCard.SaudacaoUsuario = (hora < 12 ? "Bom dia" : hora < 18 ? "Boa tarde" : "Boa noite") + ", " + usuario?.Apelido + "!";
            // With a head office, the result reads like "Razao - Matriz (3 de 5 filiais ativas)".
            // Without one, the dash part is dropped.
            dadosCard.Mensagem = empresa.RazaoSocial + (matriz == null ? "" : " - " + matriz.Descricao)
                + $" ({filiais.Count(f => f.Ativa)} de {filiais.Count} filiais ativas)";
            dadosCard.AguardandoAcao = _baseParaRotinas.GetAcessoEmpresarial().GetDominioPIN().ContaPendentesPorOrigem();
        }
    }
}
