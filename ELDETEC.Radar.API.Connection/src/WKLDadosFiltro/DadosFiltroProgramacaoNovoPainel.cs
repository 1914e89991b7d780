/*
 * Adds two public fields, a ushort ProgramacaoPorRecurso and a bool MFA, to the inherited filter
 * data.
 */
namespace WKLDadosFiltro
{
    public class DadosFiltroProgramacaoNovoPainel : DadosFiltroProgramacaoNovo
    {
        public ushort ProgramacaoPorRecurso;

        public bool MFA;
    }
}
