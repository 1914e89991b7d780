
/*
 * One result row holding an id, key, description, percentage and a TemMargem flag, with no logic.
 */
namespace API.FT.MargemVendas
{      
    public class ItemCardCLI
    {
        public uint Id;
        public string Chave;
        public string Descricao;
        public decimal Percentual;
        public bool TemMargem;
    }
}
