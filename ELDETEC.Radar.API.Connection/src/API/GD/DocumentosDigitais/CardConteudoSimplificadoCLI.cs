/*
 * Plain public-field row of five strings, one of them a date kept as text, and two unsigned
 * values.
 */
namespace API.GD.DocumentosDigitais
{
    public class CardConteudoSimplificadoCLI
    {
        public string Codigo;
        public string NomeDocumento;
        public string TipoDocumento;
        public string LocalArquivamento;
        public string DataValidade;
        public uint Situacao;
        public uint Versao;

        public CardConteudoSimplificadoCLI() { }
    }
}
