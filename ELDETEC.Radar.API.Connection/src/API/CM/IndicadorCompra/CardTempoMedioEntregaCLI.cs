/*
 * Plain public-field pair of signed 64-bit values with no logic.
 */
namespace API.CM.IndicadorCompra
{
    public class CardTempoMedioEntregaCLI
    {
        public long TempoMedioAtual;
        public long TempoMedioAnterior;
    }
}
