/*
 * Plain invoice data. DadosCLI carries freight totals, a key, references and three lists, and each
 * entry of ListaItensProduto is a DadosItemProdutoCLI holding item values and four uint
 * references.
 */
using System.Collections.Generic;

namespace Mineracao.FT.NotaFiscal
{
    public class DadosItemProdutoCLI
    {
        /// <summary>
        /// These are decimal, unlike the Int64 amounts in other records, so fractional digits stay
        /// exact.
        /// </summary>
        public decimal ValorTotalItemComDesconto;
        public decimal ValorTotalCalculoMargem;
        public uint PonteiroProduto;
        public uint PonteiroItemGrade1;
        public uint PonteiroItemGrade2;
        public uint PonteiroItemGrade3;
    }

    public class DadosCLI
    {
        public decimal ValorFretePrevisto;
        public decimal ValorFreteCotado;
        public decimal ValorFreteCTe;
        public uint DataEmissaoNF;
        public long ChaveNF;
        public uint PonteiroFilial;
        public uint PonteiroCliente;
        public uint PonteiroTransportadora;
        public uint PonteiroMunicipioDestino;
        public uint FlagCardsNF;
        public uint TemCTe;
        /// <summary>
        /// The lists have no initializer and start null, so a reader must check them before
        /// iterating.
        /// </summary>
        public List<uint> ListaPonteiroRepresentante;
        public List<uint> ListaPonteiroVendedor;
        public List<DadosItemProdutoCLI> ListaItensProduto;
    }
}
