using System.Collections.Generic;


namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe de dados com os dados de um usuário e seus contatos
    /// </summary>
    public class DadosConsultaUsuarioContatoConteudo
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

        /// <summary>
        /// Contato do usuário no WhatsApp
        /// </summary>
        public string WhatsApp { get; set; }

        /// <summary>
        /// Contato do usuário no Telegram
        /// </summary>
        public string Telegram { get; set; }
    }

    /// <summary>
    /// Classe de dados com a resposta da consulta de usuários
    /// </summary>
    public class DadosConsultaUsuarioContato : DadosConsulta
    {
        /// <summary>
        /// Lista de usuários e contatos
        /// </summary>
        public List<DadosConsultaUsuarioContatoConteudo> Conteudo { get; set; }
    }
}
