/*
 * Plain public-field row: three unsigned values, an unsigned 64-bit size and a description string.
 */
namespace API.GD.Armazenamento
{
    public class CardConteudoSimplificadoCLI
    {
        public uint Posicao;
        public uint PosicaoTipoDoc;
        public ulong TamanhoArquivo;
        public string DescricaoTipoDoc;
        public uint Situacao;

        public CardConteudoSimplificadoCLI() { }
    }
}
