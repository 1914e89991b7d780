/*
 * Plain public-field record of four strings and one signed 64-bit value, with no behavior.
 */
using System;

namespace API.CM.OrdemCompra
{
    public class CardOCDetalhadoCLI
    {
        public string NomeFornecedor;
        public string NomeClassificacao;
        public string Chave;
        public string PrazoEntrega;
        public Int64 Valor;

        public CardOCDetalhadoCLI() { }
    }
}
