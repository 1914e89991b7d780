using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe com os dados dos filtros para pesquisar as ações
    /// </summary>
    public class DadosAcaoFiltro
    {
        /// <summary>
        /// Lista com os códigos dos tipos de ações que serão utilizados para fazer a pesquisa
        /// </summary>
        public List<uint> TiposAtividades { get; set; }

        /// <summary>
        /// Lista com os códigos dos usuários que serão utilizados para fazer a pesquisa
        /// </summary>
        public List<uint> Usuarios { get; set; }

        /// <summary>
        /// Lista com os códigos das origens que serão utilizadas para fazer a pesquisa
        /// </summary>
        public List<string> Origens { get; set; }
    }

    /// <summary>
    /// Classe para representar os dados de uma ação
    /// </summary>
    public class DadosAcao
    {
        /// <summary>
        /// Ponteiro do Usuário da ação
        /// </summary>
        public uint Usuario { get; set; }

        /// <summary>
        /// Origem da ação
        /// </summary>
        public string Origem { get; set; }

        /// <summary>
        /// Data/Hora Ação
        /// </summary>
        public string Dmc { get; set; }

        /// <summary>
        /// Cliente/Fornecedor
        /// </summary>
        public string Participante { get; set; }

        /// <summary>
        /// Tipo de ações extras
        /// </summary>
        public TypeAcaoExtra AcaoExtra { get; set; }
    }

}
