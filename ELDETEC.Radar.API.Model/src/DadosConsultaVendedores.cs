using System.Collections.Generic;


namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe de dados com a resposta da consulta de vendedores
    /// </summary>
    public class DadosConsultaVendedoresConteudo
    {
        /// <summary>
        /// Int representando o id do vendedor
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Nome do vendedor
        /// </summary>
        public string Nome { get; set; }

        /// <summary>
        /// Código do vendedor
        /// </summary>
        public string Codigo { get; set; }

        /// <summary>
        /// Indica se o vendedor está ativo
        /// </summary>
        public string Ativo { get; set; }

    }

    /// <summary>
    /// Classe de dados com a resposta da consulta de vendedores
    /// </summary>
    public class DadosConsultaVendedores : DadosConsulta
    {
        /// <summary>
        /// Lista de vendedores
        /// </summary>
        public List<DadosConsultaVendedoresConteudo> Conteudo { get; set; }
    }
}
