/*
 * Production-progress period: current week, current month or custom; zero is invalid.
 */
namespace ELDETEC.Radar.API.Model.PP.ProgressoProducao
{
    public enum TypeTipoPeriodo
    {
        Invalido = 0,
        eSemanaAtual = 1,
        eMesAtual = 2,
        ePersonalizado = 3
    }
}
