/*
 * Holds four plain request filter classes for the SaldoDRE queries. They carry data only, with no
 * validation or defaults, so every period string and flag arrives exactly as the caller set it.
 * FiltroNET and FiltroMultiEmpresaNET hold a level, a period and a range plus flags. The two
 * detailed filters add a second range to compare against, and the chart filter also adds a Conta
 * number.
 */
namespace ELDETEC.Radar.API.Model.CN.SaldoDRE
{
    /// <summary>
    /// Shares its simple name with FiltroNET in the ConciliacaoTesourariaBanco namespace, so code
    /// importing both namespaces must qualify it.
    /// </summary>
    public class FiltroNET
    {
        public uint Nivel { get; set; }
        public string Periodo { get; set; }
        public string PeriodoInicial { get; set; }
        public string PeriodoFinal { get; set; }
        public bool MultiEmpresas { get; set; }
        public bool Comparar { get; set; }
    }


    public class FiltroDetalhadoNET
    {
        public uint Nivel { get; set; }
        public string Periodo { get; set; }
        public string PeriodoInicial { get; set; }
        public string PeriodoFinal { get; set; }
        public string PeriodoInicialComparado { get; set; }
        public string PeriodoFinalComparado { get; set; }
    }

    public class FiltroMultiEmpresaNET
    {
        public uint Nivel { get; set; }
        public string Periodo { get; set; }
        public string PeriodoInicial { get; set; }
        public string PeriodoFinal { get; set; }
        public bool MultiEmpresas { get; set; }
    }

    public class FiltroDetalhadoGraficoNET
    {
        public uint Conta { get; set; }
        public uint Nivel { get; set; }
        public string Periodo { get; set; }
        public string PeriodoInicial { get; set; }
        public string PeriodoFinal { get; set; }
        public string PeriodoInicialComparado { get; set; }
        public string PeriodoFinalComparado { get; set; }
    }
}
