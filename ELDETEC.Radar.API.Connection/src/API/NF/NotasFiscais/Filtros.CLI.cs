/*
 * Holds the free-text bounds of a general invoice search and reports whether any of them was
 * filled in.
 */
using System;
using System.Runtime.InteropServices;

namespace API.NF.NotasFiscais
{
    public class FiltroGeralCLI
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean TemDados()
        {
            // Null, empty and whitespace-only strings all count as unset, so a filter of blanks
            // gives false. One filled field is enough for true, for example only NomeEmitente set.
            if (String.IsNullOrWhiteSpace(NumeroDocumentoInicial) &&
                String.IsNullOrWhiteSpace(NumeroDocumentoFinal) &&
                String.IsNullOrWhiteSpace(NomeEmitente) &&
                String.IsNullOrWhiteSpace(DataEmissaoInicial) &&
                String.IsNullOrWhiteSpace(DataEmissaoFinal))
            {
                return false;
            }
            return true;
        }

        public String NumeroDocumentoInicial;
        public String NumeroDocumentoFinal;
        public String NomeEmitente;
        public String DataEmissaoInicial;
        public String DataEmissaoFinal;
    }
}
