/*
 * Field input types for digital documents: date formats, time, number, text, decimals with 2, 4 or
 * 8 places, dropdown, or eF4.
 */
namespace ELDETEC.Radar.API.Model.GD.DocumentosDigitais
{
    public enum ETipoCampo
    {
        eInvalido = 0,
        eMMAA = 1,
        eDDMMAA = 2,
        eDDMMAAAA = 3,
        eHora = 4,
        eNumero = 5,
        eTexto = 6,
        eValorDecimal2 = 7,
        eValorDecimal4 = 8,
        eValorDecimal8 = 9,
        eDropdown = 10,
        eF4 = 11
    }
}
