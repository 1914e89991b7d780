
/*
 * One result row holding an id, key, description, UF, count, amount and percentage, with no logic.
 */
namespace API.FT.CotacaoFrete
{
    public class ItemCardCLI
    {
        public uint Id;
        public string Chave;
        public string Descricao;
        public string UF;
        public uint Quantidade;
        public decimal Valor;
        public decimal Percentual;
    }
}
