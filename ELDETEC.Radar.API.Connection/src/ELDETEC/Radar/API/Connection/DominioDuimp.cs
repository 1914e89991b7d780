/*
 * Lists the import declarations stored in table Duimp for the environment of the company's first
 * SISCOMEX credential. BuscaConfiguracao returns the saved query settings. MontaAcompanhamento
 * saves the settings and builds the list with the credential's status. ConsultaDetalhadaDuimp
 * returns one declaration's stored detail.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.Json;
using ELDETEC.Radar.API.Model.DF.Duimp;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// The import declarations (DUIMP) read from SISCOMEX, in the environment of the company's
    /// credential (Treinamento when it has none).
    /// </summary>
    public class DominioDuimp : DominioEmpresarialBase
    {
        public DominioDuimp(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The settings the user last queried with, or the default (last 60 days).
        /// </summary>
        public HttpStatusCode BuscaConfiguracao(ref ConfiguracaoNET configuracao)
        {
            // The settings are saved under the class name, which BuscaConfiguracao and
            // MontaAcompanhamento share.
            string json = _baseParaRotinas.LeFiltro(nameof(DominioDuimp));
            // With nothing saved, a new ConfiguracaoNET with its own defaults is returned.
            configuracao = json == null ? new ConfiguracaoNET() : JsonSerializer.Deserialize<ConfiguracaoNET>(json);
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// Saves the settings and lists the declarations registered in the period (today included),
        /// newest first.
        /// </summary>
        public HttpStatusCode MontaAcompanhamento(ref ConfiguracaoNET configuracao, ref ConteudoNet conteudo)
        {
            // The settings are saved before the list is built, so the next BuscaConfiguracao
            // returns them.
            _baseParaRotinas.GravaFiltro(nameof(DominioDuimp), JsonSerializer.Serialize(configuracao));

            RegistroCredencialSiscomex credencial = LeCredencial();
            uint hoje = BancoDados.DataParaUInt32(DateTime.Today);
            // The numeric value of TipoPeriodoConsulta is taken as a count of days that includes
            // today. For example, a value of 60 starts the period 59 days before today.
            uint inicio = BancoDados.DataParaUInt32(DateTime.Today.AddDays(1 - (int)configuracao.TipoPeriodoConsulta));
            // With no credential, the list shows the Treinamento environment.
            TypeAmbiente ambiente = credencial?.TipoAmbiente ?? TypeAmbiente.Treinamento;

            conteudo.TipoAmbiente = ambiente;
            // Validade and today are both in the BancoDados numeric date form, so this comparison
            // is by day.
            conteudo.CredencialValida = credencial != null && credencial.Validade >= hoje;
            // A credential that was never used for a query leaves the last-query date unset.
            if (credencial != null && credencial.UltimaConsulta != default)
                conteudo.DataHoraUltimaConsultaSISCOMEX = credencial.UltimaConsulta.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);
            // The rows are sorted newest first, then by number. Only rows with a stored detail
            // offer the Visualizar action, the same rows for which ConsultaDetalhadaDuimp answers
            // OK.
            conteudo.dadosRetorno = BancoDados.Le<RegistroDuimp>(_baseParaRotinas.GetEmpresa(), "Duimp")
                .Where(d => d.TipoAmbiente == ambiente && d.Data >= inicio && d.Data <= hoje)
                .OrderByDescending(d => d.Data).ThenBy(d => d.NumeroDUIMP)
                .Select(d => new ConteudoDuimpNet
                {
                    Id = d.Id,
                    NumeroDUIMP = d.NumeroDUIMP,
                    Situacao = d.Situacao,
                    Responsavel_CPF_despachante_aduaneiro = d.CPFDespachante,
                    Data = BancoDados.UInt32ParaData(d.Data).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                    Canal = d.Canal,
                    Acoes = d.Detalhe != null ? TypeAcao.Visualizar : TypeAcao.Nenhum,
                    TipoAmbiente = d.TipoAmbiente,
                    ControleAduaneiro = d.ControleAduaneiro,
                    ControleAdministrativo = d.ControleAdministrativo
                }).ToList();
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// NotFound when the environment has no such declaration or its detail was not read.
        /// </summary>
        public HttpStatusCode ConsultaDetalhadaDuimp(string numero, ref DuimpDetalhadaDTO dto)
        {
            // The environment is chosen the same way as for the list, so a number shown there is
            // looked up in the same environment.
            TypeAmbiente ambiente = LeCredencial()?.TipoAmbiente ?? TypeAmbiente.Treinamento;
            // The number is trimmed before it is compared.
            RegistroDuimp duimp = BancoDados.Le<RegistroDuimp>(_baseParaRotinas.GetEmpresa(), "Duimp")
                .FirstOrDefault(d => d.TipoAmbiente == ambiente && d.NumeroDUIMP == numero?.Trim());
            if (duimp?.Detalhe == null)
                return HttpStatusCode.NotFound;

            dto = duimp.Detalhe;
            return HttpStatusCode.OK;
        }

        /// <summary>
        /// Only the first credential row is used.
        /// </summary>
        private RegistroCredencialSiscomex LeCredencial()
        {
            return BancoDados.Le<RegistroCredencialSiscomex>(_baseParaRotinas.GetEmpresa(), "CredenciaisSiscomex").FirstOrDefault();
        }
    }
}
