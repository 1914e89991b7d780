using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe de dados contendo os dados de tipo de recurso
    /// </summary>
    public class DadosConsultaTipoRecursoConteudo
    {
        /// <summary>
        /// Ponteiro do tipo de recurso
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Código do tipo de recurso
        /// </summary>
        public string Codigo { get; set; }

        /// <summary>
        /// Descrição do tipo de recurso
        /// </summary>
        public string Descricao { get; set; }

        /// <summary>
        /// Tipo do tipo de recurso
        /// </summary>
        public string Tipo { get; set; }
    }

    /// <summary>
    /// Classe de dados com a resposta da consulta de tipos de recurso
    /// </summary>
    public class DadosConsultaTipoRecurso : DadosConsulta
    {
        /// <summary>
        /// Lista de tipos de recurso
        /// </summary>
        public List<DadosConsultaTipoRecursoConteudo> Conteudo { get; set; }
    }
}
