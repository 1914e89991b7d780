/*
 * Handles sign-in, sign-out, release-note marks and database conversion. Every write reads a whole
 * table as a list, changes it in memory and saves the full list back with BancoDados.Grava. Login
 * checks the database, finds the user and appends a session record. It then fills the profiler
 * with user, company and feature flags. LoginCloud first resolves the database and nickname from
 * the master database, then hands over to Login. Logout removes the session record, and Conversao
 * may back up a database before stamping its company rows with VersaoAtual.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    public class DominioAutenticacao : DominioEmpresarialBase
    {
        /// <summary>
        /// Version of the program: a database of another version must be converted, and the
        /// release notes of this version are shown once to each user.
        /// </summary>
        public const string VersaoAtual = "2026.12";

        /// <summary>
        /// Master database of the cloud environment.
        /// </summary>
        public const string BaseMestre = "Mestre";

        public DominioAutenticacao(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        public static void VerificaBase(string baseDados)
        {
            // The master database is rejected with the same 404 as a missing one. This means Login
            // and Conversao never work on it directly.
            if (!BancoDados.ExisteBase(baseDados) || baseDados == BaseMestre)
                throw new DadosHRException($"Base de dados '{baseDados}' não encontrada.", 404, HttpStatusCode.NotFound);
        }

        /// <summary>
        /// Sessao stays 0 when the user or the password does not match.
        /// </summary>
        public void Login(ref DadosProfiler profiler)
        {
            string baseDados = profiler.Empresa;
            VerificaBase(baseDados);

            string apelido = profiler.Usuario.Username;
            string senha = profiler.Usuario.Password;
            // The nickname is matched without regard to case, but the password must match exactly.
            // If several rows match, the first one is used.
            RegistroUsuario usuario = BancoDados.Le<RegistroUsuario>(baseDados, "Usuarios")
                .FirstOrDefault(u => string.Equals(u.Apelido, apelido, StringComparison.OrdinalIgnoreCase) && u.Senha == senha);
            if (usuario == null)
                return;

            // A database with no company row still signs in. Company fields then hold the defaults
            // of a new RegistroEmpresa.
            RegistroEmpresa empresa = BancoDados.Le<RegistroEmpresa>(baseDados, "Empresa").FirstOrDefault() ?? new RegistroEmpresa();
            DadosTerminal terminal = profiler.Terminal ?? new DadosTerminal();
            // Local time is used, and the same timestamp serves both as allocation and
            // modification date.
            string agora = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            List<RegistroSessao> sessoes = BancoDados.Le<RegistroSessao>(baseDados, "Sessoes");
            var sessao = new RegistroSessao
            {
                Sessao = sessoes.Select(s => s.Sessao).DefaultIfEmpty(0u).Max() + 1,
                Usuario = usuario.Ponteiro,
                WKUsuario = usuario.Ponteiro.ToString(),
                WKUsuarioApelido = usuario.Apelido,
                WTSNomeComputador = terminal.WTSName,
                WTSNomeUsuario = terminal.WTSUsername,
                NomeComputador = terminal.ClientName,
                NomeUsuario = terminal.Username,
                Referencias = 1,
                DataAlocacao = agora,
                DataModificacao = agora
            };
            sessoes.Add(sessao);
            BancoDados.Grava(baseDados, "Sessoes", sessoes);

            // The profiler gets the session number only after the record has been written.
            profiler.Sessao = sessao.Sessao;
            profiler.Usuario.Username = usuario.Apelido;
            profiler.Usuario.Ponteiro = usuario.Ponteiro;
            profiler.Usuario.Supervisor = usuario.Supervisor;
            profiler.CodigoCliente = empresa.CodigoCliente;
            // The comparison is exact, so any stored value other than VersaoAtual, including an
            // empty one, shows the notes again.
            profiler.DeveMostrarReleaseNotes = usuario.VersaoReleaseNotes != VersaoAtual;
            profiler.NPS.Apresentar = _baseParaRotinas.GetAcessoCore().GetDominioNPS().DeveApresentarPesquisa(baseDados, usuario.Ponteiro);
            profiler.EhAmbienteProducao = DominioControleBaseDados.LeControle(baseDados).EhProducao;
            profiler.PodeAlterarAmbienteBase = usuario.Supervisor;
            MIKEspecialistaPersonalizacao plano = _baseParaRotinas.GetAcessoCore().GetDominioMIKIA().LePlano(empresa.CodigoCliente);
            // With no plan, both MIK flags are false, because the lifted comparison of a null
            // Plano with Nenhum gives false.
            profiler.PodeAcessarRecursoMIK = plano != null && DominioMIKIA.EmVigor(plano);
            profiler.PodeAcessarRecursoMIKDemo = plano?.Plano == EPlanoMIKEspecialista.Nenhum;
            profiler.DeveApresentarAvisoLut = DominioPersonalizacao.Pendentes(baseDados).Count > 0;
            // When versions match, Conversao is left as the caller sent it.
            if (empresa.Versao != VersaoAtual)
                profiler.Conversao = new DadosConversao { ConverterEmpresa = true, RealizarBackup = true, EmpresaConversao = baseDados };
        }

        /// <summary>
        /// The master database tells the customer's database and nickname; the password is then
        /// checked there by Login.
        /// </summary>
        public void LoginCloud(ref DadosProfiler profiler)
        {
            string usuarioCloud = profiler.Usuario.Username;
            // A user not found in the master database leaves the profiler untouched, so Sessao is
            // not set.
            RegistroUsuarioCloud registro = BancoDados.Le<RegistroUsuarioCloud>(BaseMestre, "UsuariosCloud")
                .FirstOrDefault(u => string.Equals(u.Usuario, usuarioCloud, StringComparison.OrdinalIgnoreCase));
            if (registro == null)
                return;

            // Login then looks up the mapped nickname in the customer's database, using the
            // password the caller sent.
            profiler.Empresa = registro.BaseDados;
            profiler.Usuario.Username = registro.Apelido;
            Login(ref profiler);
        }

        /// <summary>
        /// Whether the session's company database is a demonstration database.
        /// </summary>
        public bool EhBaseDemo()
        {
            // A missing company row counts as not being a demonstration database.
            return BancoDados.Le<RegistroEmpresa>(_baseParaRotinas.GetEmpresa(), "Empresa").FirstOrDefault()?.BaseDemo ?? false;
        }

        public void GravaReleaseNotes()
        {
            string baseDados = _baseParaRotinas.GetEmpresa();
            List<RegistroUsuario> usuarios = BancoDados.Le<RegistroUsuario>(baseDados, "Usuarios");
            // Every row with the session user's pointer is stamped, then the whole table is saved.
            foreach (RegistroUsuario usuario in usuarios.Where(u => u.Ponteiro == _baseParaRotinas.GetPonteiroUsuario()))
                usuario.VersaoReleaseNotes = VersaoAtual;
            BancoDados.Grava(baseDados, "Usuarios", usuarios);
        }

        /// <summary>
        /// Frees the session, and with it the database allocation of its terminal.
        /// </summary>
        public void Logout()
        {
            string baseDados = _baseParaRotinas.GetEmpresa();
            List<RegistroSessao> sessoes = BancoDados.Le<RegistroSessao>(baseDados, "Sessoes");
            // Every record carrying the session number is removed. An unknown number still
            // rewrites the table unchanged.
            sessoes.RemoveAll(s => s.Sessao == _baseParaRotinas.GetSessao());
            BancoDados.Grava(baseDados, "Sessoes", sessoes);
        }

        /// <summary>
        /// Converts the named database (the session's when none is named) to VersaoAtual, after
        /// copying it to LocalBackup when a backup is asked for.
        /// </summary>
        public void Conversao(ref DadosConversao conversao)
        {
            string baseDados = string.IsNullOrEmpty(conversao.EmpresaConversao) ? _baseParaRotinas.GetEmpresa() : conversao.EmpresaConversao;
            // The check runs before the ConverterEmpresa test, so an unknown database throws even
            // when no conversion is asked for.
            VerificaBase(baseDados);
            if (!conversao.ConverterEmpresa)
                return;

            if (conversao.RealizarBackup)
            {
                // A missing backup location throws before anything is copied or stamped.
                if (string.IsNullOrEmpty(conversao.LocalBackup))
                    throw new DadosHRException("Informe o local do backup.", 400, HttpStatusCode.BadRequest) { Type = TypeException.ErroConversao };
                BancoDados.Backup(baseDados, conversao.LocalBackup);
            }

            List<RegistroEmpresa> empresas = BancoDados.Le<RegistroEmpresa>(baseDados, "Empresa");
            // Every company row gets the new version, not just the first.
            foreach (RegistroEmpresa empresa in empresas)
                empresa.Versao = VersaoAtual;
            BancoDados.Grava(baseDados, "Empresa", empresas);
        }
    }
}
