/*
 * Groups fiscal movement records: DadosSimplificadoCLI tags a list of DadosDetalhadoCLI entries
 * with one TipoDocumento.
 */
using System;
using System.Collections.Generic;


namespace Mineracao.NF.NotasFiscais
{
    public class DadosDetalhadoCLI
    {
        public UInt32 PonteiroFilialDestinatarioTomador;
        public UInt32 PonteiroFilialEmitente;
        public UInt32 DataEmissao;
        public UInt32 TipoMovimento;
        public Int64 Valor;
        /// <summary>
        /// Chave is a string here, while the invoice record keeps ChaveNF as a long.
        /// </summary>
        public string Chave;
        public string NumeroDocumento;
        public string NomeEmitente;
        public sbyte TemCNPJDestinatario;
    }

    public class DadosSimplificadoCLI
    {
        public uint TipoDocumento;
        public List<DadosDetalhadoCLI> ListaDetalhados;
    }
}
