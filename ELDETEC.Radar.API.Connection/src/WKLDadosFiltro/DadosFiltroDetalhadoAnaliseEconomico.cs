namespace WKLDadosFiltro
{
    /// <summary>
    /// Filter for a single formula, selected by IDFormula, over one period.
    /// </summary>
    public class DadosFiltroDetalhadoAnaliseEconomico
    {
        public uint IDFormula;
        public string Periodo;
        public string DataInicial;
        public string DataFinal;

        // Construtor
        public DadosFiltroDetalhadoAnaliseEconomico() { }
    }
}
