/*
 * Maintenance report period: current or previous month, quarter or year, or custom; zero is
 * invalid.
 */
namespace ELDETEC.Radar.API.Model.MM.Manutencao
{
    public enum TypePeriodo
    {
        eInvalida = 0,
        eMesAtual = 1,	
        eMesAnterior = 2, 
        eTrimestreAtual = 3, 
        eTrimestreAnterior = 4,
        eAnoAtual = 5,
        eAnoAnterior = 6,
        ePersonalizado = 7
    }
}
