/*
 * Plain data shapes for invoice cards. CardDocumentoDetalhadoCLI is one document row, and
 * CardDocumentoSimplificadoCLI is one count per document type. CardSimplificadoCLI holds a list of
 * those counts and reports whether any count is above zero.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WKLMineracaoDados;

namespace API.NF.NotasFiscais
{
    public class CardDocumentoDetalhadoCLI
    {
        public String Chave;
        public String NomeEmitente;
        public String NumeroDocumento;
        public String DataEmissao;
        public Int64 Valor;
        public UInt32 TipoMovimento;
    }

    public class CardDocumentoSimplificadoCLI
    {
        public UInt32 Quantidade;
        public UInt32 TipoDocumento;
    }

    public class CardSimplificadoCLI: CardBaseCLI
    {
        /// <summary>
        /// Marshals the answer as a one-byte value for interop callers. A null or empty list gives
        /// false, and the first entry with Quantidade above zero ends the loop with true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean TemDados()
        {
            if (ListaCardDocumentosSimplificados == null)
                return false;

            for (UInt32 i = 0; i < ListaCardDocumentosSimplificados.Count; i++)
            {
                if (ListaCardDocumentosSimplificados[(Int32)i].Quantidade > 0)
                {
                    return true;
                }
            }
            return false;
        }

        public List<CardDocumentoSimplificadoCLI> ListaCardDocumentosSimplificados;

    }

}
