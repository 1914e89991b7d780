/*
 * Keeps the state of one request together with one access object per area, each created once and
 * given this instance. Callers set the session token and request id, and Finaliza clears them. The
 * company, user pointer and session number are not stored: each call decodes them from the token's
 * JSON payload, so they follow the current token and read as empty or 0 when there is none. Saved
 * card filters live in the company's FiltrosGravados table, one row per user and card, and are
 * read and written through BancoDados.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text.Json;
using WKBancoDados;


namespace ELDETEC.Radar.API.Connection
{
    public class WKBaseParaRotinas
    {
        /// <summary>
        /// Assigned only in the constructor and handed out unchanged by the matching getter.
        /// </summary>
        private WKAcessoCore _WKAcessoCore;
        private WKAcessoEmpresarial _WKAcessoEmpresarial;
        private WKAcessoFinanceiro _WKAcessoFinanceiro;
        private WKAcessoContabil _WKAcessoContabil;
        private WKAcessoComercial _WKAcessoComercial;
        private WKAcessoGerenciador _WKAcessoGerenciador;
        private WKAcessoCompras _WKAcessoCompras;
        private WKAcessoProducao _WKAcessoProducao;
        private WKAcessoManutencao _WKAcessoManutencao;
        private WKAcessoRVI _WKAcessoRVI;
        private WKAcessoGED _WKAcessoGED;
        private WKAcessoFolha _WKAcessoFolha;
        private WKAcessoPainelWKRadar _WKAcessoPainelWKRadar;
        private WKAcessoTributacaoConsumo _WKAcessoTributacaoConsumo;

        /// <summary>
        /// Null until first set and again after Finaliza; the setters turn a null argument into "",
        /// so only those two cases leave null here.
        /// </summary>
        string? _TokenAutenticacao;
        string? _RequestId;

        public WKBaseParaRotinas()
        {
            // Each access object is built with this instance while this constructor is still
            // running, before any token or request id is set.
            _WKAcessoCore = new WKAcessoCore(this);
            _WKAcessoEmpresarial = new WKAcessoEmpresarial(this);
            _WKAcessoFinanceiro = new WKAcessoFinanceiro(this);
            _WKAcessoContabil = new WKAcessoContabil(this);
            _WKAcessoComercial = new WKAcessoComercial(this);
            _WKAcessoGerenciador = new WKAcessoGerenciador(this);
            _WKAcessoCompras = new WKAcessoCompras(this);
            _WKAcessoProducao = new WKAcessoProducao(this);
            _WKAcessoManutencao = new WKAcessoManutencao(this);
            _WKAcessoRVI = new WKAcessoRVI(this);
            _WKAcessoGED = new WKAcessoGED(this);
            _WKAcessoFolha = new WKAcessoFolha(this);
            _WKAcessoPainelWKRadar = new WKAcessoPainelWKRadar(this);
            _WKAcessoTributacaoConsumo = new WKAcessoTributacaoConsumo(this);
        }

        public void SetTokenAutenticacao(string tokenAutenticacao)
        {
            _TokenAutenticacao = tokenAutenticacao ?? "";
        }

        public string GetTokenAutenticacao()
        {
            // Returns null before SetTokenAutenticacao is called and after Finaliza.
            return _TokenAutenticacao;
        }

        public string GetRequestId()
        {
            return _RequestId;
        }

        public void SetRequestId(string requestId)
        {
            _RequestId = requestId ?? "";
        }


        /// <summary>
        /// Ends the request: the token and request id are dropped.
        /// </summary>
        public void Finaliza()
        {
            _TokenAutenticacao = null;
            _RequestId = null;
        }

        /// <summary>
        /// Company database of the session token; empty without a token.
        /// </summary>
        public string GetEmpresa()
        {
            return GetInformacaoToken("empresa");
        }

        public uint GetPonteiroUsuario()
        {
            // The claim may be a JSON number or a string, since both read as plain digits; a
            // missing, non-numeric, negative or out-of-range value gives 0.
            return uint.TryParse(GetInformacaoToken("usuario"), out uint ponteiro) ? ponteiro : 0;
        }

        public uint GetSessao()
        {
            return uint.TryParse(GetInformacaoToken("sessao"), out uint sessao) ? sessao : 0;
        }

        /// <summary>
        /// The filter the user saved for a card, or null when none was saved.
        /// </summary>
        public string LeFiltro(string card)
        {
            // All saved rows are read and the first one with this user and the exact card name is
            // taken; its Json is returned as stored.
            uint usuario = GetPonteiroUsuario();
            return BancoDados.Le<RegistroFiltroGravado>(GetEmpresa(), "FiltrosGravados").FirstOrDefault(f => f.Usuario == usuario && f.Card == card)?.Json;
        }

        public void GravaFiltro(string card, string filtroJson)
        {
            uint usuario = GetPonteiroUsuario();
            List<RegistroFiltroGravado> filtros = BancoDados.Le<RegistroFiltroGravado>(GetEmpresa(), "FiltrosGravados");
            // Removing every match before adding keeps one row per user and card; the full list is
            // then written back, so the other rows are kept.
            filtros.RemoveAll(f => f.Usuario == usuario && f.Card == card);
            filtros.Add(new RegistroFiltroGravado { Usuario = usuario, Card = card, Json = filtroJson });
            BancoDados.Grava(GetEmpresa(), "FiltrosGravados", filtros);
        }

        /// <summary>
        /// Reads one claim of the token; the controller hands on only tokens that TokenService has
        /// validated.
        /// </summary>
        private string GetInformacaoToken(string nome)
        {
            // A token needs exactly three dot-separated parts, with the middle one as the payload;
            // a null token or any other part count gives "".
            string[] partes = (_TokenAutenticacao ?? "").Split('.');
            if (partes.Length != 3)
                return "";
            // Converts base64url to base64 and then pads to a multiple of 4: a 10-char payload
            // gets (4 - 10 % 4) % 4 = 2 '=' signs, and a 12-char one gets 0.
            string payload = partes[1].Replace('-', '+').Replace('_', '/');
            payload = payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=');
            using JsonDocument documento = JsonDocument.Parse(Convert.FromBase64String(payload));
            // A string claim comes back without its quotes and other kinds as their JSON text; an
            // absent claim gives "". Bad base64 or bad JSON throws instead of returning empty.
            return documento.RootElement.TryGetProperty(nome, out JsonElement valor) ? valor.ToString() : "";
        }

        public WKAcessoCore GetAcessoCore()
        {
            return _WKAcessoCore;
        }

        public WKAcessoEmpresarial GetAcessoEmpresarial()
        {
            return _WKAcessoEmpresarial;
        }

        public WKAcessoFinanceiro GetAcessoFinanceiro()
        {
            return _WKAcessoFinanceiro;
        }

        public WKAcessoContabil GetAcessoContabil()
        {
            return _WKAcessoContabil;
        }

        public WKAcessoComercial GetAcessoComercial()
        {
            return _WKAcessoComercial;
        }

        public WKAcessoGerenciador GetAcessoGerenciador()
        {
            return _WKAcessoGerenciador;
        }

        public WKAcessoCompras GetAcessoCompras()
        {
            return _WKAcessoCompras;
        }

        public WKAcessoProducao GetAcessoProducao()
        {
            return _WKAcessoProducao;
        }

        public WKAcessoManutencao GetAcessoManutencao()
        {
            return _WKAcessoManutencao;
        }

        public WKAcessoRVI GetAcessoRVI()
        {
            return _WKAcessoRVI;
        }

        public WKAcessoGED GetAcessoGED()
        {
            return _WKAcessoGED;
        }

        public WKAcessoFolha GetAcessoFolha()
        {
            return _WKAcessoFolha;
        }

        public WKAcessoPainelWKRadar GetAcessoPainelWKRadar()
        {
            return _WKAcessoPainelWKRadar;
        }

        public WKAcessoTributacaoConsumo GetAcessoTributacaoConsumo()
        {
            return _WKAcessoTributacaoConsumo;
        }
    }
}
