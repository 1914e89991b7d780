/*
 * One row of the digital documents card, with the document's identification, filing location,
 * validity, status and version.
 */
namespace ELDETEC.Radar.API.Model.GD.DocumentosDigitais
{
    public class CardConteudoSimplificadoNET
    {
        public uint id { get; set; }
        public string codigo { get; set; }
        public string nomeDocumento { get; set; }
        public string tipoDocumento { get; set; }
        public string localArquivamento { get; set; }
        public string validade { get; set; }
        /// <summary>
        /// Numeric status code; situacaoDescricao carries its display text.
        /// </summary>
        public uint situacao { get; set; }
        public string situacaoDescricao { get; set; }
        public uint versao { get; set; }
        public string tipoArquivo { get; set; }
        public bool controleRevisao { get; set; }
    }
}
