using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe para representação do filtro de consulta de workspaces
    /// </summary>
    public class DadosWorkspaceFiltro
    {
        /// <summary>
        /// Ponteiro do usuário criador do workspace
        /// </summary>
        public ulong UsuarioCriador { get; set; }
        /// <summary>
        /// Área de negócio do workspace
        /// </summary>
        public uint AreaNegocioPadrao { get; set; }
        /// <summary>
        /// Nome do workspace
        /// </summary>
        public string Nome { get; set; }
        /// <summary>
        /// Ponteiro do usuário com acesso ao workspace
        /// </summary>
        public SortedSet<ulong> UsuarioAcesso { get; set; }

    }

    /// <summary>
    /// Classe de resposta da consulta de workspace, indicando se existe permissão de acesso para workspaces com o filtro informado
    /// </summary>
    public class DadosWorkspaceBase
    {
        /// <summary>
        /// Indicador se o usuário tem permissão de acesso
        /// </summary>
        public bool TemPermissao { get; set; }
        /// <summary>
        /// Lista dos workspaces encontrados com o filtro informado
        /// </summary>
        public List<DadosWorkspace> Workspaces { get; set; }
    }

    /// <summary>
    /// Classe de resposta da consulta de workspace, contendo os dados gerais de workspaces
    /// </summary>
    public class DadosWorkspace
    {
        /// <summary>
        /// Ponteiro do workspace
        /// </summary>
        public uint id { get; set; }
        /// <summary>
        /// Nome do workspace
        /// </summary>
        public string Nome { get; set; }
        /// <summary>
        /// Indicador que o workspace foi o último acessado pelo usuário
        /// </summary>
        public bool? UltimoAcesso { get; set; }
        /// <summary>
        /// Ponteiro do usuário criador do workspace
        /// </summary>
        public ulong? idUsuarioCriador { get; set; }
        /// <summary>
        /// Descrição do usuário criador do workspace
        /// </summary>
        public string NomeUsuarioCriador { get; set; }
        /// <summary>
        /// Área de negócio do workspace
        /// </summary>
        public uint? AreaNegocio { get; set; }
        /// <summary>
        /// Módulo do workspace
        /// </summary>
        public uint? Modulo { get; set; }
        /// <summary>
        /// Indicador se o workspace é o padrão do módulo
        /// </summary>
        public bool Padrao { get; set; }
        /// <summary>
        /// Indicador se o workspace está excluído
        /// </summary>
        public bool? Excluida { get; set; }
        /// <summary>
        /// Layouts/cards que compõe o workspace
        /// </summary>
        public List<DadosLayout> Layouts { get; set; }
        /// <summary>
        /// Descrição dos cards do workspace
        /// </summary>
        public List<DadosCard> Cards { get; set; }
        /// <summary>
        /// Ponteiro do usuário com acesso ao workspace
        /// </summary>
        public SortedSet<ulong> UsuarioAcesso { get; set; }
    }

    /// <summary>
    /// Classe para informar um dashboard para ser salvo quando usuário acessar
    /// </summary>
    public class DadosWorkspaceUltimoAcesso
    {
        /// <summary>
        /// Ponteiro do dashboard
        /// </summary>
        public uint id { get; set; }
        /// <summary>
        /// Área de negócio do dashboard
        /// </summary>
        public uint idAreaNegocio { get; set; }
        /// <summary>
        /// Módulo do dashboard
        /// </summary>
        public uint idModulo { get; set; }
    }

    /// <summary>
    /// Classe para informar o workspace que está em modo de edição
    /// </summary>
    public class DadosWorkspaceEdicao
    {
        /// <summary>
        /// Ponteiro do workspace
        /// </summary>
        public uint IdWorkspace { get; set; }
    }
}
