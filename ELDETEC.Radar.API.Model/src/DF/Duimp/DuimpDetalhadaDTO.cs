/*
 * Shapes the detailed view of a DUIMP: header text and company name, the customs clearance place
 * and date, and a list of items. Each item carries its classification, quantities and values as
 * strings, the acquirer, exporter and supplier data, and an optional tax block. The tax block
 * holds numeric bases, rates and amounts per tax. It also holds lists of additions and deductions,
 * which share one type made of a value and a single-character denomination.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.DF.Duimp
{
    public class DuimpDetalhadaDTO
    {
        public string? InformacaoComplementar { get; set; }
        public string? RazaoSocial { get; set; }
        public DesembaracoAduaneiroDuimpDTO? DesembaracoAduaneiro { get; set; }

        /// <summary>
        /// Itens has no initializer and stays null until assigned.
        /// </summary>
        public List<ItemDuimpDetalhadaDTO> Itens { get; set; }
    }

    public class DesembaracoAduaneiroDuimpDTO
    {
   
        public string? Local { get; set; }
        public string? Data { get; set; }
        public int PonteiroUF { get; set; }
        /// <summary>
        /// Transport mode is held as a single char, and the UF as an int pointer rather than a
        /// code.
        /// </summary>
        public char ViaTransporte { get; set; }
    }

    public class ItemDuimpDetalhadaDTO
    {
        public int NumeroItem { get; set; }
        public string? Ncm { get; set; }
        public int CodigoItemSiscomex { get; set; }
        public string? VersaoItem { get; set; }
        public string? ProdutoWKRadar { get; set; }
        public string? QuantidadeUnidadeComercial { get; set; }
        public string? PesoLiquido { get; set; }
        public string? MoedaNegociada { get; set; }
        public string? ValorUnitarioMoeda { get; set; }
        public string? TotalMoeda { get; set; }
        public string? TotalReais { get; set; }
        public string? TipoImportacao { get; set; }
        public string? CnpjAdquirenteEncomendante { get; set; }
        public string? AdquirenteEncomendanteWKRadar { get; set; }
        public string? ExportadorCodigo { get; set; }
        public string? ExportadorVersao { get; set; }
        public string? ExportadorNIOperador { get; set; }
        public string? ExportadorPais { get; set; }

        public string? FornecedorWKRadar { get; set; }

        public string? Incoterm { get; set; }

        public ItemTributoDuimp? Tributo { get; set; }
    }
    public class ItemTributoDuimp
    {
        public string? ClassTrib { get; set; }
        /// <summary>
        /// Unlike the item fields, which are preformatted strings, every tax amount, base and rate
        /// here is a raw double.
        /// </summary>
        public double Frete { get; set; }
        public double Seguro { get; set; }
        public double ValorLocalEmbarque { get; set; }
        public double ValorAduaneiro{ get; set; }
        public double BCICMS { get; set; }
        public double AliqICMS { get; set; }
        public double ValorICMS { get; set; }
        public double BCII { get; set; }
        public double AliqII { get; set; }
        public double ValorII { get; set; }
        public double BCIPI{ get; set; }
        public double AliqIPI { get; set; }
        public double ValorIPI { get; set; }
        public double BCPIS { get; set; }
        public double AliqPIS { get; set; }
        public double ValorPIS { get; set; }
        public double BCCOFINS { get; set; }
        public double AliqCOFINS { get; set; }
        public double ValorCOFINS { get; set; }
        public double CIDE { get; set; }
        public double Antidumping { get; set; }
        public int NaturezaOperacao{ get; set; }
        public int CSTICMS { get; set; }
        /// <summary>
        /// Additions and deductions have no initializer, so they can be null, not just empty.
        /// </summary>
        public List<AcrescimoDeducaoTributoDuimp>? Acrescimos{ get; set; }
        public List<AcrescimoDeducaoTributoDuimp>? Deducoes { get; set; }
    }

    public class AcrescimoDeducaoTributoDuimp
    {
        public double Valor { get; set; }
        public char Denominacao { get; set; }
    }
}
