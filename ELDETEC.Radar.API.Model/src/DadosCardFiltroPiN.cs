/*
 * Holds two integer filters and a TipoOrdenacao ordering.
 */
namespace ELDETEC.Radar.API.Model
{
    public class DadosCardFiltroPiN
    {
        public int FiltroGravidade { get; set; }
        public int FiltroSituacao { get; set; }
        public TipoOrdenacao Ordenacao { get; set; }
    }
}
