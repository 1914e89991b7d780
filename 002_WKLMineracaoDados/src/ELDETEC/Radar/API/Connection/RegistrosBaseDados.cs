using ELDETEC.Radar.API.Model;

namespace ELDETEC.Radar.API.Connection
{
    // Rows of the company database tables that no record type of 002 or of the Model describes.

    /// <summary>
    /// Table Empresa: the one company of the database. Modulos is the mask of the licensed modules.
    /// </summary>
    public class RegistroEmpresa
    {
        public uint ID;
        public string RazaoSocial;
        public string Versao;
        public uint CodigoCliente;
        public uint Modulos;
    }

    /// <summary>
    /// Table Usuarios. VersaoReleaseNotes is the last version whose release notes the user saw.
    /// </summary>
    public class RegistroUsuario
    {
        public uint Ponteiro;
        public string Apelido;
        public string Senha;
        public bool Supervisor;
        public string UsuarioWindows;
        public string VersaoReleaseNotes;
    }

    /// <summary>
    /// Table Permissoes: a screen, card or menu ID the user may open (supervisors may open all).
    /// </summary>
    public class RegistroPermissao
    {
        public uint Usuario;
        public uint Permissao;
    }

    /// <summary>
    /// Table FiltrosGravados: a card's filter, saved as JSON per user and card.
    /// </summary>
    public class RegistroFiltroGravado
    {
        public uint Usuario;
        public string Card;
        public string Json;
    }

    /// <summary>
    /// Table Filiais: the branch tree (Pai 0 for a root); Ativa says whether the user works with it.
    /// </summary>
    public class RegistroFilial
    {
        public uint Id;
        public string Codigo;
        public string Descricao;
        public uint Pai;
        public bool Ativa;
    }

    /// <summary>
    /// Table StatusMinerador: when the data mining of each type last ran.
    /// </summary>
    public class RegistroMineracao
    {
        public uint Tipo;
        public string UltimaExecucao;
    }

    /// <summary>
    /// Table Sessoes: one row per open session, which holds the database allocated.
    /// </summary>
    public class RegistroSessao : DadosTerminalAlocado
    {
        public uint Sessao;
        public uint Usuario;
    }

    /// <summary>
    /// Table PesquisasNPS: the answers (or postponements) of the satisfaction survey.
    /// </summary>
    public class RegistroPesquisaNPS
    {
        public uint Usuario;
        public uint Data;
        public bool Adiada;
    }

    /// <summary>
    /// Table UsuariosCloud of the master database: which customer database and nickname a cloud
    /// user logs in with.
    /// </summary>
    public class RegistroUsuarioCloud
    {
        public string Usuario;
        public string BaseDados;
        public string Apelido;
    }

    /// <summary>
    /// Table PermissoesOrganograma: how a user sees the org chart (users not listed: by department).
    /// </summary>
    public class RegistroPermissaoOrganograma
    {
        public uint Usuario;
        public Model.FP.Organograma.TipoPermissaoOrganograma TipoPermissao;
    }

    /// <summary>
    /// Table QuadroVagas: the positions a department may fill.
    /// </summary>
    public class RegistroQuadroVagas
    {
        public Model.FP.Ferias.DepartamentoCard Departamento;
        public uint Vagas;
    }
}
