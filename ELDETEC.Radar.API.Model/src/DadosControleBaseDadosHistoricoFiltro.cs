namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classe de filtros utilizada na consulta de movimentações no controle de base de dados
    /// </summary>
    public class DadosControleBaseDadosHistoricoFiltro : DadosConsultaFiltro
    {
        /// <summary>
        ///  Propriedade referente ao usuário
        /// </summary>
        public uint? Usuario { get; set; }
        /// <summary>
        /// Propriedade de liberação temporária
        /// </summary>
        public bool? LiberacaoTemporaria { get; set; }
    }
}
