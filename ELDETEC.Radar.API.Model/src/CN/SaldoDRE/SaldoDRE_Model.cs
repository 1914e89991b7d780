/*
 * Holds the response shapes for the SaldoDRE cards, each list wrapper deriving from CardBaseNET
 * and carrying its rows in Dados. There are plain cards, detailed cards with comparison columns,
 * per-company cards that nest one value per company under a label, and chart cards that nest
 * yearly numeric points under a label. InfoMultiEmpresaNET reports two independent flags about
 * multi-company use. Every list property starts null until assigned, so consumers must check
 * before iterating.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.CN.SaldoDRE
{
    /// <summary>
    /// Shares its simple name with CardNET in the ConciliacaoTesourariaBanco namespace, so code
    /// importing both namespaces must qualify it.
    /// </summary>
    public class CardNET
    {
        public uint Id { get; set; }
        public string Label { get; set; }
        /// <summary>
        /// Valor and maxValor are strings, so any number formatting happens before they are set;
        /// nothing here parses or compares them.
        /// </summary>
        public string Valor { get; set; }
        public string maxValor { get; set; }
    }

    public class ListaCardNET : CardBaseNET
    {
        public List<CardNET> Dados { get; set; }
    }

    public class CardDetalhadoNET
    {
        public uint Id { get; set; }
        public uint PosicaoConta { get; set; }
        public string Label { get; set; }
        public string Valor { get; set; }
        /// <summary>
        /// ValorComparacao, Diferenca and Variacao are preformatted strings as well; the difference
        /// and variation are not recomputed from Valor here.
        /// </summary>
        public string ValorComparacao { get; set; }
        public string Diferenca { get; set; }
        public string Variacao { get; set; }
    }
    public class ListaCardDetalhadoNET : CardBaseNET
    {
        public List<CardDetalhadoNET> Dados { get; set; }
    }

    public class CardEmpresaMultiEmpresaNET
    {
        public uint Id { get; set; }
        public string Valor { get; set; }
        public string RazaoSocial { get; set; }
    }

    public class CardMultiEmpresaNET
    {
        public uint Id { get; set; }
        public string Label { get; set; }
        /// <summary>
        /// Each entry pairs one company's RazaoSocial with its value, so a single label can list
        /// any number of companies.
        /// </summary>
        public List<CardEmpresaMultiEmpresaNET> Empresas { get; set; }
    }

    public class ListaCardMultiEmpresaNET : CardBaseNET
    {
        public List<CardMultiEmpresaNET> Dados { get; set; }
    }

    public class InfoMultiEmpresaNET
    {
        public bool MultiEmpresasConfigurado { get; set; }
        public bool MultiEmpresasDisponivel { get; set; }
    }

    public class CardDetalhadoGraficoValorNET
    {
        public uint Id { get; set; }
        public uint Ano { get; set; }
        public string Label { get; set; }
        /// <summary>
        /// Unlike the other card values this one is a double, so chart points stay numeric, and Ano
        /// keeps points from different years apart under one label.
        /// </summary>
        public double Valor { get; set; }
    }

    public class CardDetalhadoGraficoNET
    {
        public string Label { get; set; }
        public List<CardDetalhadoGraficoValorNET> Valores { get; set; }
    }
    public class ListaCardDetalhadoGraficoNET : CardBaseNET
    {
        public List<CardDetalhadoGraficoNET> Dados { get; set; }
    }
}
