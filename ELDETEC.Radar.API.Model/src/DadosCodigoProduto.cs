/*
 * Identifies a product by code text plus three codes for grid items.
 */
namespace ELDETEC.Radar.API.Model
{
    public class DadosCodigoProduto
    {
        public string Codigo { get; set; }
        public string CodigoItemGrade1 { get; set; }
        public string CodigoItemGrade2 { get; set; }
        public string CodigoItemGrade3 { get; set; }
    }
}
