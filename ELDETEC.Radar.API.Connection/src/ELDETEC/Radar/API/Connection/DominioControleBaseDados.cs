using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.Json;
using ELDETEC.Radar.API.Model;
using RestSharp;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Database control: whether the company database is bound as production (table
    /// ControleBaseDados) and its operations (table HistoricoControleBaseDados). Only the vendor
    /// portal binds or unbinds a database.
    /// </summary>
    public class DominioControleBaseDados : DominioCoreBase
    {
        private const string FormatoDataHora = "yyyy-MM-dd HH:mm:ss";

        public DominioControleBaseDados(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas) { }

        /// <summary>
        /// Asks the portal to send the company a token for this database.
        /// </summary>
        public void SolicitarToken()
        {
            ChamaPortal(Method.POST, "solicitar-token", null);
        }

        /// <summary>
        /// The portal's answer becomes the control record.
        /// </summary>
        public void VincularToken(ref DadosVinculoControleBaseDados dados)
        {
            GravaControle(ChamaPortal(Method.PATCH, "vincular-token", dados.Token));
        }

        public void DesvincularToken()
        {
            GravaControle(ChamaPortal(Method.DELETE, "desvincular-token", LeControle(_baseParaRotinas.GetEmpresa()).Token));
        }

        /// <summary>
        /// Whether some database of the same customer is in production.
        /// </summary>
        public void ConsultaBasesProducao(ref DadosControleBaseDadosConsultaBasesProducao retorno)
        {
            uint? cliente = BancoDados.Le<RegistroEmpresa>(_baseParaRotinas.GetEmpresa(), "Empresa").FirstOrDefault()?.CodigoCliente;
            retorno.TemBasesProducao = BancoDados.ListaBases()
                .Where(b => BancoDados.Le<RegistroEmpresa>(b, "Empresa").Any(e => e.CodigoCliente == cliente))
                .Any(b => LeControle(b).EhProducao);
        }

        public void LeControleBaseDados(ref DadosControleBaseDados retorno)
        {
            retorno = LeControle(_baseParaRotinas.GetEmpresa());
        }

        /// <summary>
        /// The history, newest first, of one user and of temporary releases or not when asked,
        /// through the lookup rule.
        /// </summary>
        public void BuscaHistoricoControleBaseDados(ref DadosControleBaseDadosHistoricoFiltro filtro, ref DadosControleBaseDadosHistorico retorno)
        {
            uint? usuario = filtro.Usuario;
            bool? liberacaoTemporaria = filtro.LiberacaoTemporaria;
            retorno.Conteudo = new List<DadosControleBaseDadosHistoricoConteudo>(_baseParaRotinas.GetAcessoCore().GetDominioConsultas()
                .Consulta<RegistroHistoricoControleBaseDados>("HistoricoControleBaseDados", filtro,
                    h => $"{h.NomeUsuario} {h.Token} {h.DataHoraOperacao} {h.Status}", retorno,
                    h => (usuario == null || h.Usuario == usuario) && (liberacaoTemporaria == null || h.LiberacaoTemporaria == liberacaoTemporaria)));
        }

        /// <summary>
        /// The control record of a database; a temporary release past its expiry (or with none
        /// readable) is LiberacaoTemporariaExpirada. Only Producao is production.
        /// </summary>
        internal static DadosControleBaseDados LeControle(string baseDados)
        {
            DadosControleBaseDados controle = BancoDados.Le<DadosControleBaseDados>(baseDados, "ControleBaseDados").FirstOrDefault()
                ?? new DadosControleBaseDados { Status = StatusControleBaseDados.Invalido.ToString() };
            if (controle.LiberacaoTemporaria && (!DateTime.TryParseExact(controle.DataHoraExpiracao, FormatoDataHora, CultureInfo.InvariantCulture,
                    DateTimeStyles.None, out DateTime expiracao) || expiracao < DateTime.Now))
                controle.Status = StatusControleBaseDados.LiberacaoTemporariaExpirada.ToString();
            controle.EhProducao = controle.Status == StatusControleBaseDados.Producao.ToString();
            return controle;
        }

        /// <summary>
        /// Sends the operation to the vendor portal and returns its answer. A refusal
        /// (CanceladoPortal) or no answer (FalhaComunicacao) is recorded in the history and thrown,
        /// with the status as error code; the control record stays as it was.
        /// </summary>
        private string ChamaPortal(Method metodo, string operacao, string token)
        {
            string baseDados = _baseParaRotinas.GetEmpresa();
            string json = JsonSerializer.Serialize(new
            {
                BaseDados = baseDados,
                CodigoCliente = BancoDados.Le<RegistroEmpresa>(baseDados, "Empresa").FirstOrDefault()?.CodigoCliente,
                Token = token
            });
            HttpStatusCode status = CriaRequisicao(metodo, URIBase + "controle-base-dados/" + operacao, ref json);
            if (status == HttpStatusCode.OK)
                return json;

            StatusControleBaseDados recusa = status == 0 ? StatusControleBaseDados.FalhaComunicacao : StatusControleBaseDados.CanceladoPortal;
            GravaHistorico(token, false, recusa.ToString());
            throw new DadosHRException(recusa == StatusControleBaseDados.FalhaComunicacao ? "Não foi possível comunicar com o portal."
                : "O portal recusou a operação.", (int)recusa, recusa == StatusControleBaseDados.FalhaComunicacao ? HttpStatusCode.BadGateway : HttpStatusCode.Forbidden);
        }

        private void GravaControle(string json)
        {
            DadosControleBaseDados controle = JsonSerializer.Deserialize<DadosControleBaseDados>(json, UtilJSON.GetOpcoesDeSerializacao());
            BancoDados.Grava(_baseParaRotinas.GetEmpresa(), "ControleBaseDados", new List<DadosControleBaseDados> { controle });
            GravaHistorico(controle.Token, controle.LiberacaoTemporaria, controle.Status);
        }

        private void GravaHistorico(string token, bool liberacaoTemporaria, string status)
        {
            string baseDados = _baseParaRotinas.GetEmpresa();
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            List<RegistroHistoricoControleBaseDados> historico = BancoDados.Le<RegistroHistoricoControleBaseDados>(baseDados, "HistoricoControleBaseDados");
            historico.Insert(0, new RegistroHistoricoControleBaseDados
            {
                Id = historico.Select(h => h.Id).DefaultIfEmpty(0u).Max() + 1,
                Usuario = usuario,
                NomeUsuario = BancoDados.Le<RegistroUsuario>(baseDados, "Usuarios").FirstOrDefault(u => u.Ponteiro == usuario)?.Apelido,
                Token = token,
                LiberacaoTemporaria = liberacaoTemporaria,
                DataHoraOperacao = DateTime.Now.ToString(FormatoDataHora, CultureInfo.InvariantCulture),
                Status = status
            });
            BancoDados.Grava(baseDados, "HistoricoControleBaseDados", historico);
        }
    }
}
