using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe de dados com a resposta da consulta de seções de produção
    /// </summary>
    public class DadosConsultaSecoesProducao : DadosConsulta
    {
        /// <summary>
        /// Lista de seções de produção
        /// </summary>
        public List<DadosConsultaSecoesProducaoConteudo> Conteudo { get; set; }
    }
}
