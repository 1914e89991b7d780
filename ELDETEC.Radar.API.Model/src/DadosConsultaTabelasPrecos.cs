using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe de dados com a resposta da consulta de tabelas de preços
    /// </summary>
    public class DadosConsultaTabelasPrecosConteudo
    {
        /// <summary>
        /// Int representando o id da tabela de preços
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Código da tabela de preço
        /// </summary>
        public string Codigo { get; set; }

        /// <summary>
        /// Nome da tabela de preço
        /// </summary>
        public string Nome { get; set; }

        /// <summary>
        /// Data de validade da tabela
        /// </summary>
        public string Validade { get; set; }

    }

    /// <summary>
    /// Classe de dados com a resposta da consulta de tabelas de preços
    /// </summary>
    public class DadosConsultaTabelasPrecos : DadosConsulta
    {
        /// <summary>
        /// Lista de tabelas de preços
        /// </summary>
        public List<DadosConsultaTabelasPrecosConteudo> Conteudo { get; set; }
    }
}
