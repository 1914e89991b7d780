using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// One row of the database-control history, listed under
    /// DadosControleBaseDadosHistorico.Conteudo.
    /// </summary>
    public class DadosControleBaseDadosHistoricoConteudo
    {
        /// <summary>
        /// Id is unsigned, so negative identifiers cannot be represented.
        /// </summary>
        public uint Id { get; set; }
        public string NomeUsuario { get; set; }
        public string Token { get; set; }
        public bool LiberacaoTemporaria { get; set; }
        /// <summary>
        /// Operation time travels as text; parsing is left to the reader.
        /// </summary>
        public string DataHoraOperacao { get; set; }
        public string Status { get; set; }
    }
    
    /// <summary>
    /// Classe que representa o histórico de operações de controle de base de dados
    /// </summary>
    public class DadosControleBaseDadosHistorico : DadosConsulta
    {
        /// <summary>
        ///  Propriedade que contém a relação de itens do histórico
        /// </summary>
       public List<DadosControleBaseDadosHistoricoConteudo> Conteudo { get; set; } 

    } //EOF: DadosControleBaseDadosHistorico
}
