/*
 * A bank on the reconciliation card, with its reconciled share stored as a long and a card for
 * each of its accounts.
 */
using System.Collections.Generic;

namespace API.FN.ConciliacaoTesourariaBanco
{
    public class CardBancoCLI
    {
        public uint Id;

        public string Nome;
        
        public long PorcentagemConciliado;

        public List<CardContaCLI> Contas;
    }
}
