using System;

namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Login session data. The constructor fills Usuario, NPS and Terminal so these start non-null,
    /// but Conversao starts null.
    /// </summary>
    public class DadosProfiler
    {
        public DadosProfiler()
        {
            Usuario = new DadosUsuarioLogin();
            NPS = new DadosPesquisaNPS();
            Terminal = new DadosTerminal();
            // Starts as an empty string instead of null.
            Empresa = String.Empty;
            // Zero until a login sets it.
            Sessao = 0;
        }

        /// <summary>
        /// Dados de usuário que realizou login no sistema
        /// </summary>
        public DadosUsuarioLogin Usuario { get; set; }

        /// <summary>
        /// Número identificador da base de dados selecionada pelo usuário
        /// </summary>
        public string Empresa { get; set; }

        /// <summary>
        /// Identificador da chave de retorno de login
        /// </summary>
        public uint Sessao { get; set; }

        /// <summary>
        /// Dados de cliente (Código do cliente na base NET)
        /// </summary>
        public uint CodigoCliente { get; set; }

        /// <summary>
        /// Dados de identificação da Conversão
        /// </summary>
        public DadosConversao Conversao { get; set; }

        /// <summary>
        /// Dados de controle da pesquisa de satisfação recebida pelo cliente
        /// </summary>
        public DadosPesquisaNPS NPS { get; set; }

        /// <summary>
        /// Dados do terminal
        /// </summary>
        public DadosTerminal Terminal { get; set; }

        /// <summary>
        /// Propriedade que indica se deve apresentar os avisos de várias personalizações feitas pelo LUT (Laboratório de Tecnologia da NET)
        /// </summary>
        public bool DeveApresentarAvisoLut { get; set; }

        /// <summary>
        /// Indica se o Radar deve apresentar o Release Notes ou não
        /// </summary>
        public bool DeveMostrarReleaseNotes { get; set; }

        /// <summary>
        /// Indica se o usuário pode acessar o recurso MIK
        /// </summary>
        public bool PodeAcessarRecursoMIK { get; set; }

        /// <summary>
        /// Indica se o usuário pode acessar a demonstração do recurso MIK
        /// </summary>
        public bool PodeAcessarRecursoMIKDemo { get; set; }
        /// <summary>
        /// Default is false, so a new profile counts as non-production until it is set.
        /// </summary>
        public bool EhAmbienteProducao { get; set; } = false;

        /// <summary>
        /// Indica se o usuário pode (ou não) alterar o ambiente (Teste/Produção) da base
        /// </summary>
        public bool PodeAlterarAmbienteBase { get; set; } = false;
    }

    /// <summary>
    /// Dados de terminal
    /// </summary>
    public class DadosTerminal
    {
        /// <summary>
        /// Endereço de IP do terminal
        /// </summary>
        public string IP { get; set; }

        /// <summary>
        /// Endereço MAC do terminal
        /// </summary>
        public string MAC { get; set; }

        /// <summary>
        /// Nome do terminal no Windows Terminal Server
        /// </summary>
        public string WTSName { get; set; }

        /// <summary>
        /// Nome do usuários do terminal no Windows Terminal Server
        /// </summary>
        public string WTSUsername { get; set; }

        /// <summary>
        /// Nome da máquina cliente em que o Radar está sendo executado
        /// </summary>
        public string ClientName { get; set; }

        /// <summary>
        /// Nome de usuário que está utilizando o Radar
        /// </summary>

        public string Username { get; set; }
    }

    /// <summary>
    /// Describes who is holding a base allocated; the dates are text with no format enforced.
    /// </summary>
    public class DadosTerminalAlocado
    {
        /// <summary>
        /// Usuário que está utilizando a base
        /// </summary>
        public string WKUsuario { get; set; }

        /// <summary>
        /// Apelido do usuário que está utilizando a base
        /// </summary>
        public string WKUsuarioApelido { get; set; }

        /// <summary>
        /// Nome do computador do terminal Windows Terminal Server
        /// </summary>
        public string WTSNomeComputador { get; set; }

        /// <summary>
        /// Nome de usuário Windows Terminal Server
        /// </summary>
        public string WTSNomeUsuario { get; set; }

        /// <summary>
        /// Nome da máquina cliente em que o Radar está sendo executado
        /// </summary>
        public string NomeComputador { get; set; }

        /// <summary>
        /// Nome de usuário que está utilizando o Radar
        /// </summary>
        public string NomeUsuario { get; set; }

        /// <summary>
        /// Número de chamadas à base de dados mantendo ela alocada
        /// </summary>
        public ulong Referencias { get; set; }

        /// <summary>
        /// Data de alocação da base de dados 
        /// </summary>
        public string DataAlocacao { get; set; }

        /// <summary>
        /// Data de modificação do registro da base de dados utilizado no controle de base de dados
        /// </summary>
        public string  DataModificacao { get; set; }
    } //EOC: DadosTerminalAlocado
}
