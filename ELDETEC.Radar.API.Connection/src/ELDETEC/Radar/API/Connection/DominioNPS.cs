/*
 * Supports the NPS survey. It builds the survey and referral links from the client code, user,
 * executable, MAC address and on-demand flag. It records each time a user answers or postpones,
 * and from those records it decides whether to show the survey.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.Radar.API.Model;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioNPS : DominioCoreBase
    {
        public DominioNPS(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The survey pages of the remote service, for this client, user and terminal.
        /// </summary>
        public void MontaURL(DadosPesquisaNPSURL dados, ref DadosURLNPS dadosURL)
        {
            RegistroEmpresa empresa = BancoDados.Le<RegistroEmpresa>(_baseParaRotinas.GetEmpresa(), "Empresa").FirstOrDefault() ?? new RegistroEmpresa();
            // The executable and MAC come from the caller and are escaped for the query string;
            // the flag is written as lower-case true or false.
            string parametros = $"?cliente={empresa.CodigoCliente}&usuario={_baseParaRotinas.GetPonteiroUsuario()}" +
                $"&executavel={Uri.EscapeDataString(dados.NomeExecutavel ?? "")}&mac={Uri.EscapeDataString(dados.MacAddress ?? "")}" +
                $"&sobdemanda={dados.ApresentarSobDemanda.ToString().ToLower()}";

            dadosURL.URLNPS = URIBase + "nps" + parametros;
            dadosURL.URLIndicacao = URIBase + "indicacao" + parametros;
        }

        public void GravaPesquisaRealizada(DadosPesquisaRealizada dados)
        {
            string baseDados = _baseParaRotinas.GetEmpresa();
            List<RegistroPesquisaNPS> pesquisas = BancoDados.Le<RegistroPesquisaNPS>(baseDados, "PesquisasNPS");
            pesquisas.Add(new RegistroPesquisaNPS { Usuario = _baseParaRotinas.GetPonteiroUsuario(), Data = BancoDados.DataParaUInt32(DateTime.Today), Adiada = dados.Adiada });
            BancoDados.Grava(baseDados, "PesquisasNPS", pesquisas);
        }

        /// <summary>
        /// Shown until the user answers it; a postponed survey comes back the next day.
        /// </summary>
        public bool DeveApresentarPesquisa(string baseDados, uint usuario)
        {
            uint hoje = BancoDados.DataParaUInt32(DateTime.Today);
            // An answered row hides the survey for good. A postponed row hides it only on the day
            // it was recorded, so a survey postponed today returns tomorrow.
            return !BancoDados.Le<RegistroPesquisaNPS>(baseDados, "PesquisasNPS")
                .Any(p => p.Usuario == usuario && (!p.Adiada || p.Data == hoje));
        }
    }
}
