using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe de dados com a resposta da consulta de servicos
    /// </summary>
    public class DadosConsultaServicosConteudo
    {
        /// <summary>
        /// Int representando o id do item especÍfico
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Tipo do item. "S"= Serviço / "P" = Produto
        /// </summary>
        public char Tipo { get; set; }

        /// <summary>
        /// Código do item
        /// </summary>
        public string Codigo { get; set; }

        /// <summary>
        /// Nome do item
        /// </summary>
        public string Nome { get; set; }

        /// <summary>
        /// Classificação do item 
        /// </summary>
        public string Classificacao { get; set; }

    }

    /// <summary>
    /// Classe de dados com a resposta da consulta de servicos
    /// </summary>
    public class DadosConsultaServicos : DadosConsulta
    {
        /// <summary>
        /// Lista de servicos
        /// </summary>
        public List<DadosConsultaServicosConteudo> Conteudo { get; set; }
    }
}
