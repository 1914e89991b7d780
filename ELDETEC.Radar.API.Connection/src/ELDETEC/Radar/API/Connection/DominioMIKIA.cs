using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.Json;
using ELDETEC.Radar.API.Model;
using RestSharp;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
	/// <summary>
	/// Assistant domain: the MIK service at URIBase keeps the specialists, the plan, the threads and
	/// the suggestions of each client (and user); this class checks, filters and pages them.
	/// </summary>
	public class DominioMIKIA : DominioCoreBase
	{
        public DominioMIKIA(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }

        public void CriaEspecialista(ref MIKEspecialista especialista)
        {
            VerificaPodeGerenciarEspecialistas();
            RegistroUsuario usuario = LeUsuario();
            especialista.CodigoEmpresaWKBanco = (int)LeEmpresa().CodigoCliente;
            especialista.UsuarioCriador = new MIKUsuario { RadarUserID = (int)usuario.Ponteiro, Nome = usuario.Apelido };
            especialista.DataCriacao = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            especialista = Requisita<MIKEspecialista>(Method.POST, "especialistas", especialista);
        }

        /// <summary>
        /// The specialists the user created or that are shared with the user, narrowed by each filter
        /// sent (a date filter keeps those mined or uploaded on or after it).
        /// </summary>
        public void BuscaEspecialistas(ref MIKEspecialistaFiltro filtro, ref List<MIKEspecialista> especialistas)
        {
            int usuario = (int)_baseParaRotinas.GetPonteiroUsuario();
            MIKEspecialistaFiltro f = filtro;
            especialistas = Requisita<List<MIKEspecialista>>(Method.GET, "especialistas", null)
                .Where(e => e.UsuarioCriador?.RadarUserID == usuario || (e.UsuariosCompartilhados ?? new List<MIKUsuario>()).Any(u => u.RadarUserID == usuario))
                .Where(e => f.TiposEspecialistas == null || f.TiposEspecialistas.Count == 0 || f.TiposEspecialistas.Contains(e.TipoEspecialista?.TipoEspecialista ?? 0))
                .Where(e => f.PlataformasIds == null || f.PlataformasIds.Count == 0 || f.PlataformasIds.Contains(e.TipoEspecialista?.Codigo ?? 0))
                .Where(e => f.UsuariosCriadoresIds == null || f.UsuariosCriadoresIds.Count == 0 || f.UsuariosCriadoresIds.Contains(e.UsuarioCriador?.RadarUserID ?? 0))
                .Where(e => DesdeData(e.DataUltimaMineracao, f.DataUltimaMineracao) && DesdeData(e.DataUltimoUpload, f.DataUltimoUpload))
                .ToList();
        }

        public void AlteraEspecialista(Guid id, ref MIKEspecialista especialista)
        {
            VerificaPodeGerenciarEspecialistas();
            especialista.Id = id.ToString();
            Requisita<JsonElement>(Method.PATCH, "especialistas/" + id, especialista);
        }

        public void ExcluiEspecialista(Guid id)
        {
            VerificaPodeGerenciarEspecialistas();
            Requisita<JsonElement>(Method.DELETE, "especialistas/" + id, null);
        }

        /// <summary>
        /// The client's plan as the service answers it; a supervisor may manage the specialists
        /// while the plan is in force (a trial only while it has days left).
        /// </summary>
        public void BuscaPlano(ref MIKEspecialistaPersonalizacao personalizacao)
        {
            personalizacao = Requisita<MIKEspecialistaPersonalizacao>(Method.GET, "plano", null);
            personalizacao.podeCriarEditarExcluirMik = EmVigor(personalizacao) && LeUsuario().Supervisor;
        }

        /// <summary>
        /// The plan of a client at sign-in, before there is a session; null when the service can't
        /// be reached.
        /// </summary>
        internal MIKEspecialistaPersonalizacao LePlano(uint codigoCliente)
        {
            try
            {
                return Requisita<MIKEspecialistaPersonalizacao>(Method.GET, "plano", null, codigoCliente);
            }
            catch (DadosHRException)
            {
                return null;
            }
        }

        internal static bool EmVigor(MIKEspecialistaPersonalizacao personalizacao)
        {
            return personalizacao.Plano == EPlanoMIKEspecialista.Trial ? personalizacao.QuantidadeDiasRestantes > 0
                : personalizacao.Plano != EPlanoMIKEspecialista.Nenhum;
        }

        /// <summary>
        /// Starts the client's trial for the session's user; the service refuses a second one.
        /// </summary>
        public void AtivaTrial(MIKAtivacaoTrial dadosTrial)
        {
            dadosTrial.UsuarioRadarID = (int)_baseParaRotinas.GetPonteiroUsuario();
            Requisita<JsonElement>(Method.POST, "plano/trial", dadosTrial);
        }

        /// <summary>
        /// Accepted when table TermosAceiteIA holds a row with the user's apelido.
        /// </summary>
        public bool GetAceitoTermosIA()
        {
            string apelido = LeUsuario().Apelido;
            return BancoDados.Le<DadosLogTermoAceiteIA>(_baseParaRotinas.GetEmpresa(), "TermosAceiteIA")
                .Any(t => string.Equals(t.apelido, apelido, StringComparison.OrdinalIgnoreCase));
        }

        public void GravaTermoAceiteIA(DadosLogTermoAceiteIA log)
        {
            string baseDados = _baseParaRotinas.GetEmpresa();
            List<DadosLogTermoAceiteIA> termos = BancoDados.Le<DadosLogTermoAceiteIA>(baseDados, "TermosAceiteIA");
            termos.Add(new DadosLogTermoAceiteIA { apelido = LeUsuario().Apelido, hostname = log.hostname, ip = log.ip });
            BancoDados.Grava(baseDados, "TermosAceiteIA", termos);
        }

        /// <summary>
        /// NoContent while the service has no suggestions for the user.
        /// </summary>
        public HttpStatusCode LeSugestoesMensagem(ref MIKSugestoesMensagem sugestoes)
        {
            string json = null;
            HttpStatusCode status = CriaRequisicao(Method.GET, URIUsuario() + "sugestoes", ref json);
            if (status == HttpStatusCode.OK)
                sugestoes = JsonSerializer.Deserialize<MIKSugestoesMensagem>(json, UtilJSON.GetOpcoesDeSerializacao());
            return status;
        }

        public HttpStatusCode GravaSugestoesMensagem(ref MIKSugestoesMensagem sugestoes)
        {
            string json = JsonSerializer.Serialize(sugestoes, UtilJSON.GetOpcoesDeSerializacao());
            return CriaRequisicao(Method.PATCH, URIUsuario() + "sugestoes", ref json);
        }

        /// <summary>
        /// The thread's messages in the order they were sent, page NumPagina of QtdItens.
        /// </summary>
        public void BuscaMensagens(ref MIKMensagensFiltro filtro, ref List<MIKMensagem> mensagens)
        {
            if (!Guid.TryParse(filtro.ThreadId, out Guid id))
                throw new DadosHRException("Informe a conversa.", 400, HttpStatusCode.BadRequest);
            mensagens = Pagina(Requisita<List<MIKMensagem>>(Method.GET, ThreadUsuario(id) + "/mensagens", null), filtro.NumPagina, filtro.QtdItens);
        }

        public void EnviaMensagem(ref MIKEnvioMensagem envio, ref MIKResposta resposta)
        {
            if (string.IsNullOrWhiteSpace(envio.Pergunta) || !Guid.TryParse(envio.IdThread, out Guid id))
                throw new DadosHRException("Informe a pergunta e a conversa.", 400, HttpStatusCode.BadRequest);
            resposta = Requisita<MIKResposta>(Method.POST, ThreadUsuario(id) + "/mensagens", envio);
        }

        public void LimpaContextoThread(Guid id, ref MIKMensagem mensagem)
        {
            mensagem = Requisita<MIKMensagem>(Method.POST, ThreadUsuario(id) + "/limpa-contexto", null);
        }

        public void CriaThread(ref MIKThreadCriacao dadosThread, ref MIKThread thread)
        {
            thread = Requisita<MIKThread>(Method.POST, "usuarios/" + _baseParaRotinas.GetPonteiroUsuario() + "/threads", dadosThread);
        }

        public void AtualizaThread(Guid id, ref MIKThreadAtualizacao atualizacao)
        {
            Requisita<JsonElement>(Method.PATCH, ThreadUsuario(id), atualizacao);
        }

        public void LeThread(Guid id, ref MIKThread thread)
        {
            thread = Requisita<MIKThread>(Method.GET, ThreadUsuario(id), null);
        }

        /// <summary>
        /// The user's threads whose subject holds Assunto (any case), latest interaction first,
        /// page NumPagina of QtdItens.
        /// </summary>
        public void BuscaThreads(ref MIKThreadFiltro filtro, ref List<MIKThread> threads)
        {
            string assunto = filtro.Assunto;
            IEnumerable<MIKThread> todas = Requisita<List<MIKThread>>(Method.GET, "usuarios/" + _baseParaRotinas.GetPonteiroUsuario() + "/threads", null)
                .Where(t => string.IsNullOrEmpty(assunto) || (t.Assunto ?? "").Contains(assunto, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(t => t.DataHoraUltimaInteracao);
            threads = Pagina(todas, filtro.NumPagina, filtro.QtdItens);
        }

        public void ExcluiThread(Guid id)
        {
            Requisita<JsonElement>(Method.DELETE, ThreadUsuario(id), null);
        }

        /// <summary>
        /// Page numbers start at 1 (0 reads as 1); 0 items per page means 15.
        /// </summary>
        private static List<T> Pagina<T>(IEnumerable<T> itens, uint numPagina, uint qtdItens)
        {
            return DominioConsultas.Pagina(itens.ToList(), (int)numPagina, (int)qtdItens, new DadosConsultaPaginacao());
        }

        private static bool DesdeData(string data, DateTime? desde)
        {
            return desde == null || (DateTime.TryParse(data, out DateTime valor) && valor.Date >= desde.Value.Date);
        }

        private void VerificaPodeGerenciarEspecialistas()
        {
            var plano = new MIKEspecialistaPersonalizacao();
            BuscaPlano(ref plano);
            if (!plano.podeCriarEditarExcluirMik)
                throw new DadosHRException("O plano do MIK Especialista não permite ao usuário criar, alterar ou excluir especialistas.", 403, HttpStatusCode.Forbidden);
        }

        private RegistroEmpresa LeEmpresa()
        {
            return BancoDados.Le<RegistroEmpresa>(_baseParaRotinas.GetEmpresa(), "Empresa").FirstOrDefault() ?? new RegistroEmpresa();
        }

        private RegistroUsuario LeUsuario()
        {
            uint ponteiro = _baseParaRotinas.GetPonteiroUsuario();
            return BancoDados.Le<RegistroUsuario>(_baseParaRotinas.GetEmpresa(), "Usuarios").FirstOrDefault(u => u.Ponteiro == ponteiro) ?? new RegistroUsuario();
        }

        private string URIUsuario()
        {
            return URIBase + "mik/" + LeEmpresa().CodigoCliente + "/usuarios/" + _baseParaRotinas.GetPonteiroUsuario() + "/";
        }

        private string ThreadUsuario(Guid id)
        {
            return "usuarios/" + _baseParaRotinas.GetPonteiroUsuario() + "/threads/" + id;
        }

        /// <summary>
        /// Sends corpo to the client's path of the MIK service and reads its answer; an error of the
        /// service is passed on with its status.
        /// </summary>
        private T Requisita<T>(Method metodo, string caminho, object corpo, uint? codigoCliente = null)
        {
            string json = corpo == null ? null : JsonSerializer.Serialize(corpo, corpo.GetType(), UtilJSON.GetOpcoesDeSerializacao());
            HttpStatusCode status = CriaRequisicao(metodo, URIBase + "mik/" + (codigoCliente ?? LeEmpresa().CodigoCliente) + "/" + caminho, ref json);
            if (status == HttpStatusCode.NotFound)
                throw new DadosHRException("Item não encontrado no MIK.", 404, HttpStatusCode.NotFound);
            if ((int)status < 200 || (int)status > 299)
                throw new DadosHRException(string.IsNullOrEmpty(json) ? "Serviço do MIK indisponível." : json, (int)status,
                    status == 0 ? HttpStatusCode.BadGateway : status);
            return string.IsNullOrEmpty(json) ? default : JsonSerializer.Deserialize<T>(json, UtilJSON.GetOpcoesDeSerializacao());
        }
	}
}
