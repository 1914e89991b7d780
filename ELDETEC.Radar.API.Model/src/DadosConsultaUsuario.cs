using System.Collections.Generic;


namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe de dados com os usuários
    /// </summary>
    public class DadosConsultaUsuarioConteudo
    {
        /// <summary>
        /// Int representando o id do usuário
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Código do usuário
        /// </summary>
        public string Codigo { get; set; }

        /// <summary>
        /// Nome do usuário
        /// </summary>
        public string Nome { get; set; }

        /// <summary>
        /// Apelido do usuário
        /// </summary>
        public string Apelido { get; set; }
    }

    /// <summary>
    /// Classe de dados com a resposta da consulta de usuários
    /// </summary>
    public class DadosConsultaUsuarios : DadosConsulta
    {
        /// <summary>
        /// Lista de usuários
        /// </summary>
        public List<DadosConsultaUsuarioConteudo> Conteudo { get; set; }
    }
}
