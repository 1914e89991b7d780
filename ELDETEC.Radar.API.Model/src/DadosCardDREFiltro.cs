namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Filtro de utilização dos cards..
    /// </summary>
    public class DadosCardDREFiltro
    {
        /// <summary>
        /// Utilizado para identificação de qual é o nivel que tem que ser listado
        /// </summary>
        public uint Nivel { get; set; }

        /// <summary>
        /// Filtro utilizado para retornar o valor da mensuração 
        /// </summary>
        public string Periodo { get; set; }
      
        /// <summary>
        /// Caso o report não esteja em periodo anual..
        /// </summary>
        public string PeriodoInicial { get; set; }

        /// <summary>
        /// Caso o report não esteja em periodo anal..
        /// </summary>
        public string PeriodoFinal { get; set; }
    }

    /// <summary>
    /// Filtro de utilização dos cards DREDetalhado
    /// </summary>
    public class DadosCardDREDetalhadoFiltro
    {
        /// <summary>
        /// Utilizado para identificação de qual é o nivel que tem que ser listado
        /// </summary>
        public uint Nivel { get; set; }

        /// <summary>
        /// Filtro utilizado para retornar o valor da mensuração
        /// </summary>
        public string Periodo { get; set; }

        /// <summary>
        /// Caso o report não esteja em periodo anual..
        /// </summary>
        public string PeriodoInicial { get; set; }

        /// <summary>
        /// Caso o report não esteja em periodo anual..
        /// </summary>
        public string PeriodoFinal { get; set; }

        /// <summary>
        /// Utilizado para comparar com uma outra mensuração
        /// </summary>
        public string PeriodoInicialComparado { get; set; }

        /// <summary>
        /// Utilizado para comparar com uma outra mensuração
        /// </summary>
        public string PeriodoFinalComparado { get; set; }

    }
}
