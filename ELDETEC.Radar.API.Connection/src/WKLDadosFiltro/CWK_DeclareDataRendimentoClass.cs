/*
 * Lookup records. IdentificadorBancoCLI names one bank and lists its return codes, each with three
 * handling flags, and DadosNaturezaRendimentos keeps every attribute as a string.
 */
using System.Collections.Generic;


namespace WKLDadosFiltro
{
    public class DadosRetornoCobrancasCLI
    {
        public string Codigo;
        public string Descricao;
        public bool ConsiderarBaixa;
        public bool GravaOcorrencia;
        public bool LimpaInformacao;
    }

    public class IdentificadorBancoCLI
    {
        public string NomeBanco;
        /// <summary>
        /// This list has no initializer and stays null until it is assigned.
        /// </summary>
        public List<DadosRetornoCobrancasCLI> DadosRetorno;
    }

    public class DadosNaturezaRendimentos
    {
        public string Tipo;
        public string Descricao;
        public string Codigo;
        public string FCI;
        public string DecTer;
        public string RRA;
        public string DED;
        public string RedIsen;
        public string PaisPF;
        public string PaisPJ;
        public string Declarante;
        public string Tributo;
    }
}
