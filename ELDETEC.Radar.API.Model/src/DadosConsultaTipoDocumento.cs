using System.Collections.Generic;


namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe de dados com a resposta da consulta de tipos de documentos
    /// </summary>
    public class DadosConsultaTipoDocumentoConteudo
    {
        /// <summary>
        /// Int representando o id do tipo de documento
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Código do tipo de documento
        /// </summary>
        public string Codigo { get; set; }

        /// <summary>
        /// Nome do tipo de documento
        /// </summary>
        public string Nome { get; set; }

    }

    /// <summary>
    /// Classe de dados com a resposta da consulta de tipos de documentos
    /// </summary>
    public class DadosConsultaTipoDocumento : DadosConsulta
    {
        /// <summary>
        /// Lista de tipos de documentos
        /// </summary>
        public List<DadosConsultaTipoDocumentoConteudo> Conteudo { get; set; }
    }
}
