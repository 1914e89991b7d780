using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using ELDETEC.Radar.API.Model;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// The users' profiles (table PerfisUsuarios, one row per user id); the password is the user's
    /// in table Usuarios.
    /// </summary>
    public class DominioPerfilUsuario : DominioEmpresarialBase
    {
        public DominioPerfilUsuario(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// A user with no profile saved yet gets one named after the nickname. The password is never
        /// returned.
        /// </summary>
        public void BuscaDados(uint id, ref DadosPerfilUsuario dadosPerfilUsuario)
        {
            string baseDados = _baseParaRotinas.GetEmpresa();
            RegistroUsuario usuario = LeUsuario(BancoDados.Le<RegistroUsuario>(baseDados, "Usuarios"), id);
            dadosPerfilUsuario = BancoDados.Le<DadosPerfilUsuario>(baseDados, "PerfisUsuarios").FirstOrDefault(p => p.id == id)
                ?? new DadosPerfilUsuario { id = id, nomeCompleto = usuario.Apelido };
            dadosPerfilUsuario.senha = null;
        }

        /// <summary>
        /// Changes what was sent (null keeps the saved value; comunicacoes is taken when not 0 or
        /// with receberComunicacoes). A new password must follow every password policy.
        /// </summary>
        public void GravaDados(ref DadosPerfilUsuario dados)
        {
            string baseDados = _baseParaRotinas.GetEmpresa();
            uint id = dados.id;
            List<RegistroUsuario> usuarios = BancoDados.Le<RegistroUsuario>(baseDados, "Usuarios");
            RegistroUsuario usuario = LeUsuario(usuarios, id);

            string senha = dados.senha;
            if (!string.IsNullOrEmpty(senha))
            {
                var politicas = new List<DadosPoliticasSenha>();
                BuscaPoliticaSenha(id, ref politicas);
                DadosPoliticasSenha violada = politicas.FirstOrDefault(p => !Regex.IsMatch(senha, p.RegexPolitica));
                if (violada != null)
                    throw new DadosHRException($"A senha não atende à política: {violada.DescricaoPolitica}.", 400, HttpStatusCode.BadRequest);
                usuario.Senha = senha;
                BancoDados.Grava(baseDados, "Usuarios", usuarios);
            }

            List<DadosPerfilUsuario> perfis = BancoDados.Le<DadosPerfilUsuario>(baseDados, "PerfisUsuarios");
            DadosPerfilUsuario perfil = perfis.FirstOrDefault(p => p.id == id);
            if (perfil == null)
                perfis.Add(perfil = new DadosPerfilUsuario { id = id, nomeCompleto = usuario.Apelido });
            perfil.nomeCompleto = dados.nomeCompleto ?? perfil.nomeCompleto;
            perfil.emailPessoal = dados.emailPessoal ?? perfil.emailPessoal;
            perfil.dddCelular = dados.dddCelular ?? perfil.dddCelular;
            perfil.nroCelular = dados.nroCelular ?? perfil.nroCelular;
            perfil.idTelegram = dados.idTelegram ?? perfil.idTelegram;
            perfil.foto = dados.foto ?? perfil.foto;
            perfil.nomeFoto = dados.nomeFoto ?? perfil.nomeFoto;
            perfil.outrasComunicacoes = dados.outrasComunicacoes ?? perfil.outrasComunicacoes;
            perfil.setor = dados.setor ?? perfil.setor;
            perfil.cargo = dados.cargo ?? perfil.cargo;
            if (dados.comunicacoes != 0 || dados.receberComunicacoes != null)
                perfil.comunicacoes = dados.comunicacoes;
            perfil.receberComunicacoes = dados.receberComunicacoes ?? perfil.receberComunicacoes;
            perfil.senha = null;
            BancoDados.Grava(baseDados, "PerfisUsuarios", perfis);
            dados = perfil;
        }

        /// <summary>
        /// The password policies of the program (configuration PoliticasSenha) and one of the user:
        /// the password may not hold the nickname, in any case.
        /// </summary>
        public void BuscaPoliticaSenha(uint id, ref List<DadosPoliticasSenha> dadosPolitica)
        {
            RegistroUsuario usuario = LeUsuario(BancoDados.Le<RegistroUsuario>(_baseParaRotinas.GetEmpresa(), "Usuarios"), id);
            dadosPolitica.AddRange(UtilJSON.LeConfiguracao<List<DadosPoliticasSenha>>("PoliticasSenha"));

            var apelido = new StringBuilder();
            foreach (char letra in usuario.Apelido)
                apelido.Append(char.IsLetter(letra) ? $"[{char.ToLowerInvariant(letra)}{char.ToUpperInvariant(letra)}]" : Regex.Escape(letra.ToString()));
            dadosPolitica.Add(new DadosPoliticasSenha("Não pode conter o apelido do usuário", $"^(?!.*{apelido}).*$"));
        }

        public void BuscaInformacoesCargo(ref List<DadosPerfilUsuarioOpcoes> opcoes)
        {
            opcoes.AddRange(LeOpcoes("Cargos"));
        }

        public void BuscaInformacoesSetor(ref List<DadosPerfilUsuarioOpcoes> opcoes)
        {
            opcoes.AddRange(LeOpcoes("Setores"));
        }

        /// <summary>
        /// The channels; each value is a bit of DadosPerfilUsuario.comunicacoes.
        /// </summary>
        public void BuscaInformacoesComunicacoes(ref List<DadosPerfilUsuarioOpcoes> opcoes)
        {
            opcoes.AddRange(LeOpcoes("Comunicacoes"));
        }

        private static List<DadosPerfilUsuarioOpcoes> LeOpcoes(string lista)
        {
            return UtilJSON.LeConfiguracao<Dictionary<string, List<DadosPerfilUsuarioOpcoes>>>("OpcoesPerfilUsuario")[lista];
        }

        private static RegistroUsuario LeUsuario(List<RegistroUsuario> usuarios, uint id)
        {
            return usuarios.FirstOrDefault(u => u.Ponteiro == id)
                ?? throw new DadosHRException($"Usuário {id} não encontrado.", 404, HttpStatusCode.NotFound);
        }

        /// <summary>
        /// The WK News link of the user, else the one of every user (table WKNews), else empty.
        /// </summary>
        public void BuscaURLWKNews(ref string url)
        {
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            RegistroWKNews news = BancoDados.Le<RegistroWKNews>(_baseParaRotinas.GetEmpresa(), "WKNews")
                .Where(n => n.Usuario == usuario || n.Usuario == 0).OrderByDescending(n => n.Usuario).FirstOrDefault();
            url = news?.URL ?? "";
        }
    }
}
