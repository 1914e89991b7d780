/*
 * Describes one entry with subject, situation, severity, origin text and descriptions.
 */
namespace ELDETEC.Radar.API.Model
{
    public class DadosCardPiN
    {
        public string Assunto { get; set; }
        public string Situacao { get; set; }
        public string Gravidade { get; set; }
        public string Origem { get; set; }
        public string OrigemPiN { get; set; }
        /// <summary>
        /// Days and hours are kept as two separate ints; this type does not combine them.
        /// </summary>
        public int DiasAtrasoVencimento { get; set; }
        public int HorasAtrasoVencimento { get; set; }
        public string Descricao { get; set; }
        public string DescricaoOrigem { get; set; }
    }
}
