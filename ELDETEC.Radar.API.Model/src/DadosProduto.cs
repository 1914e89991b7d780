/*
 * Refers to a product by a uint pointer, three uint grid item pointers and its
 * TipoCadastroProdutoServico kind.
 */
namespace ELDETEC.Radar.API.Model
{
    public class DadosProduto
    {
        public uint PonteiroProduto { get; set; }
        public uint PonteiroItemGrade1 { get; set; }
        public uint PonteiroItemGrade2 { get; set; }
        public uint PonteiroItemGrade3 { get; set; }
        public TipoCadastroProdutoServico Tipo { get; set; }

    }
}
