/*
 * Member values are the day counts themselves, so (int)Ultimos90Dias gives 90.
 */
namespace ELDETEC.Radar.API.Model.DF.Duimp
{
    public enum TypePeriodoConsulta
    {
        Ultimos30Dias = 30,
        Ultimos60Dias = 60,
        Ultimos90Dias = 90,
    }
}
