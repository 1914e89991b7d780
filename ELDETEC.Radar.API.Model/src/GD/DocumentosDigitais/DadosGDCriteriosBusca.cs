/*
 * Describes one search criterion field of a document type: field type, label, lookup and existence
 * endpoints, placeholder, title, whether it is required and its size.
 */
namespace ELDETEC.Radar.API.Model.GD.DocumentosDigitais
{
    public class DadosGDCriteriosBusca
    {
        public int Id { get; set; }
        public ETipoCampo TipoCampo { get; set; }
        public string Label { get; set; }
        public string Endpointf4 { get; set; }
        public string Endpointexiste { get; set; }
        public string Placeholder { get; set; }
        public string Title { get; set; }
        public bool Obrigatorio { get; set; }
        public int TamanhoCampo { get; set; }
        public int ponteiroInfoExtra { get; set; }
    }
}
