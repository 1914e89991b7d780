/*
 * Plain public-field row: two strings, one of them a date as text, and an unsigned value.
 */
namespace API.GD.RegistrosAVencer
{
    public class CardConteudoSimplificadoCLI
    {
        public string Codigo;
        public string DataValidade;
        public uint Situacao;

        public CardConteudoSimplificadoCLI() { }
    }
}
