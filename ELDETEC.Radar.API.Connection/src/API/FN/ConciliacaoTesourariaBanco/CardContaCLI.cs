/*
 * One account on the reconciliation card: its ids, name, description and reconciled share.
 */
namespace API.FN.ConciliacaoTesourariaBanco
{
    public class CardContaCLI
    {
        public uint Id;

        public uint Ponteiro;

        public string Nome;

        public string Descricao;

        public long PorcentagemConciliado;
    }
}
