using System.Collections.Generic;


namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe de dados com a resposta da consulta de técnicos
    /// </summary>
    public class DadosConsultaTecnicoConteudo
    {
        /// <summary>
        /// Int representando o id do técnico
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Tipo do técnico
        /// </summary>
        public string Tipo { get; set; }

        /// <summary>
        /// Código do técnico
        /// </summary>
        public string Codigo { get; set; }

        /// <summary>
        /// Nome do técnico
        /// </summary>
        public string Nome { get; set; }

        /// <summary>
        /// Indica se o técnico está ativo
        /// </summary>
        public string Ativo { get; set; }

    }

    /// <summary>
    /// Classe de dados com a resposta da consulta de técnicos
    /// </summary>
    public class DadosConsultaTecnico : DadosConsulta
    {
        /// <summary>
        /// Lista de técnicos
        /// </summary>
        public List<DadosConsultaTecnicoConteudo> Conteudo { get; set; }
    }
}
