/*
 * Period kinds are numbered from 1, so the default value 0 matches no member.
 */
namespace WKLMineracaoDados
{
    public enum ETipoPeriodo : int
    {
        Anual = 1,
        Semestral = 2,
        Mensal = 3,
        Diario = 4,
    }
}
