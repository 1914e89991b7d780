using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe com os dados dos filtros para pesquisar as mineração
    /// </summary>
    public class DadosMineracaoFiltro
    {
        /// <summary>
        /// Lista com os códigos dos tipos de mineração que serão utilizados para fazer a pesquisa
        /// </summary>
        public List<uint> TiposMineracoes { get; set; }
    }
}
