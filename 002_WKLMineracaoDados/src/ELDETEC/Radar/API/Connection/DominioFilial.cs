using System;
using System.Collections.Generic;
using System.Linq;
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
            RegistroFilial matriz = filiais.FirstOrDefault(f => f.Pai == 0);

            int hora = DateTime.Now.Hour;
            dadosCard.SaudacaoUsuario = (hora < 12 ? "Bom dia" : hora < 18 ? "Boa tarde" : "Boa noite") + ", " + usuario?.Apelido + "!";
            dadosCard.Mensagem = empresa.RazaoSocial + (matriz == null ? "" : " - " + matriz.Descricao)
                + $" ({filiais.Count(f => f.Ativa)} de {filiais.Count} filiais ativas)";
            dadosCard.AguardandoAcao = _baseParaRotinas.GetAcessoEmpresarial().GetDominioPIN().ContaPendentesPorOrigem();
        }
    }
}
