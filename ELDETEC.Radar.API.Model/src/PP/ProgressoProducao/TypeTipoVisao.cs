/*
 * Progress view grouped by production section or by process.
 */
namespace ELDETEC.Radar.API.Model.PP.ProgressoProducao
{
    public enum TypeTipoVisao
    {
        Invalido = 0,
        eSecaoProducao = 1,
        eProcessos = 2,
    }
}
